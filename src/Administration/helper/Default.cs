/*
 * Keeps the application's language choice and boolean settings in config.xml beside the
 * executable, reading and writing it through NorviTra.SignIn.SignInLanguageAdmin, and loads
 * per-language text lists from the same file. ReadDefaultLanguage also stores its result in the
 * shared static _DefaultLanguage.
 */
using System.Collections;
using System.Xml;
using Administration.helper;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;

namespace Administration.helper
{
    public class Default
    {
        private static string LanguageDefine = Application.StartupPath.ToString() + "\\config.xml";
        //语言信息
        public static string _DefaultLanguage;

        /// <summary>
        /// 读取本地保存的语言设置
        /// </summary>
        /// <returns></returns>
        public static string ReadDefaultLanguage()
        {
            // An empty "Setting" value marks the first run. The current thread culture is then
            // saved both there and under DefaultLanguage, so later calls take the else branch.
            if (NorviTra.SignIn.SignInLanguageAdmin.Read(LanguageDefine, "Setting", "") == "")
            {
                _DefaultLanguage = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
                NorviTra.SignIn.SignInLanguageAdmin.updateinfo(LanguageDefine, "Setting", "", _DefaultLanguage);
                WriteDefaultLanguage(_DefaultLanguage);
                return _DefaultLanguage;
            }
            else
            {
                string DefaultLanguage = NorviTra.SignIn.SignInLanguageAdmin.Read(LanguageDefine, "DefaultLanguage", "");
                // A stored value other than the two supported names falls back to en-US; for
                // example, fr-FR yields en-US. The first-run branch returns the culture name
                // without this check.
                _DefaultLanguage = (DefaultLanguage == "en-US" || DefaultLanguage == "zh-CN") ? DefaultLanguage : "en-US";
                return _DefaultLanguage;
            }
        }
        /// <summary>
        /// 写默认语言
        /// </summary>
        /// <param name="lang"></param>
        public static void WriteDefaultLanguage(string lang)
        {
            NorviTra.SignIn.SignInLanguageAdmin.updateinfo(LanguageDefine, "DefaultLanguage", "", lang);
        }
        /// <summary>
        /// 修改本地保存的配置文件
        /// </summary>
        /// <param name="node">节点名称</param>
        /// <param name="value">值</param>
        public static void WriteNodeValue(string node, bool value = false)
        {
            var field = typeof(Properties.Settings).GetFields().FirstOrDefault(f => f.Name == node);
            try
            {
                field?.SetValue(value, value);
            }
            catch { }
            // The value is stored under Valve/ plus the node name, as True or False from
            // bool.ToString.
            NorviTra.SignIn.SignInLanguageAdmin.updateinfo(LanguageDefine, "Valve/" + node, "", value.ToString());
        }
        /// <summary>
        /// 获取语言字段
        /// </summary>
        /// <returns></returns>
        public static IList GetLanguageList(string lang)
        {
            IList list = new ArrayList();
            // XmlResolver is null, so external resources referenced in the file are not resolved.
            XmlReader xmlReader = new XmlTextReader(LanguageDefine) { XmlResolver = null };
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlReader);
            XmlNode xn = xmlDoc.DocumentElement;
            // Each data element under /Language/<lang> adds its text in document order; a lang
            // with no match gives an empty list.
            XmlNodeList columnList = xn.SelectNodes("/Language/" + lang + "/data");
            foreach (XmlNode item in columnList)
            {
                list.Add(item.InnerText);
            }
            xmlReader.Close();
            return list;
        }
    }
}
