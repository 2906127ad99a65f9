/*
 * Static helpers read or overwrite one node of an XML file by path, logging and swallowing every
 * error, and map a language name to a resource name; the language class holds the message texts as
 * static fields.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace NorviTra.SignIn
{
    public class SignInLanguageAdmin
    {
        public static string _DefaultLanguage;

        /// <summary>
        /// Reloads the file on each call and resolves node from the document element; an empty
        /// attribute returns the node's inner text, and any failure, such as a missing file, node
        /// or attribute, yields an empty string.
        /// </summary>
        public static string Read(string path, string node, string attribute)
        {
            string result = "";
            try
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver, Load fetches no external DTDs or entities.
                xml.XmlResolver = null;
                xml.Load(path);
                XmlNode xn = xml.DocumentElement.SelectSingleNode(node);
                result = (attribute.Equals("")) ? xn.InnerText : xn.Attributes[attribute].Value;
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Reloads the file, replaces the node's inner text and saves the whole document back to
        /// the same path; a failure before Save leaves the file as it was.
        /// </summary>
        public static void updateinfo(string path, string node, string attribute, string value)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode oldNode = doc.DocumentElement.SelectSingleNode(node);
                oldNode.InnerText = value;
                doc.Save(path);
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex.Message);
            }
        }

        /// <summary>
        /// 语言映射表
        /// </summary>
        public static string LanguageMappingTable(string language)
        {
            string _language = "";
            // Matching is exact and case-sensitive: only "EnglishS" gives SimpEnglish, while
            // "Chinese", unknown names and null all give SimpChinese.
            switch (language)
            {
                case ("EnglishS"):
                    _language = "SimpEnglish";
                    break;
                case ("Chinese"):
                    _language = "SimpChinese";
                    break;
                default:
                    _language = "SimpChinese";
                    break;
            }
            return _language;
        }
    }

    public class language
    {
        /// <summary>
        /// Writable statics, so text can be swapped at run time; _IdentifyingCode holds the same
        /// text as this one.
        /// </summary>
        public static string _ErrorVerificationCode = "验证码错误！";
        public static string _Account = "账号非有效邮箱或手机号！";
        public static string _Password = "密码至少6位！";
        public static string _ConfirmPassword = "两次输入的密码不相同！";
        public static string _IdentifyingCode = "验证码错误！";
        public static string _RegisteFail = "注册失败！";
        public static string _Plsbb = "请保存好您的账户信息，防止遗失！";
        public static string _RIS = "密码至少6位，两次输入的密码不相同";
        public static string _NetStatusError = "网络错误，请检查网络！";
        public static string _PasswordsDiffer = "请检查账户名或密码是否正确！";
        public static string _SelectIndustry = "请选择您所在的行业！";
        public static string _Petca = "如果邮箱收不到邮件，请重启系统解决。";
        public static string _SendVerificationCode = "请点击按钮发送验证码！";
    }
}
