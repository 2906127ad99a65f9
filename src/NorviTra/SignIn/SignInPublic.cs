/*
 * Shared helpers and session state for the sign-in code: the endpoint selector, static user fields
 * filled after a login, input validators and the request-signing pieces. AutoSignin passes a
 * sorted parameter set to GetSignContent, which joins it into key=value pairs separated by &. It
 * then hashes that string with SHA and uses GettimeStamp for the timestamp field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NorviTra.SignIn
{
    public class SignInPublic
    {
        /// <summary>
        /// GeturlRegister returns this address while IShttp is false, and urlRegisterHttp once
        /// IShttp is set.
        /// </summary>
        public static string urlRegister = "https://api.vendor.example/interface/Sample";
        public static string urlRegisterHttp = "https://api.vendor.example/interface/Sample";

		/// <summary>
		/// 接口请求地址
		/// </summary>
		public static string GeturlRegister => !SignInPublic.IShttp ? SignInPublic.urlRegister : SignInPublic.urlRegisterHttp;



		/// <summary>
		/// AutoSignin fills these fields on success and Signin reads them back. They hold only the
		/// most recent login.
		/// </summary>
		public static string userId = "";//用户ID
        public static string head_pic = "";//头像
        public static string userName = "";//客户名称
        public static string phone = "";//电话号码
        public static string email = "";//邮箱
        public static string token = "";//标识
        /// <summary>
        /// 是否使用备用地址
        /// </summary>
        public static bool IShttp = false;
		/// <summary>
		/// 验证手机号码里的正则表达式
		/// </summary>
		private static string phonePattern = @"^((13[0-9])|(15[^4,\D])|(17[0-9])|(18[0-9])|(19[0-9]))\d{8}$";
		/// <summary>
		/// 验证输入的手机号码是否合法
		/// </summary>
		/// <param name="phonenumber">输入的手机号</param>
		/// <returns></returns>
		public static bool IsPhoneNumber(string phonenumber)
		{
			try
			{

				// Only 11-character input reaches the pattern, which requires the prefix 13, 15,
				// 17, 18 or 19 followed by eight digits, with any third digit except 4 in the 15
				// group. For example, 13812345678 matches. A null input throws inside the try and
				// returns false.
				if (phonenumber.Length == 11)
				{
					return System.Text.RegularExpressions.Regex.IsMatch(phonenumber, phonePattern);//通过正则表达式来匹配手机号
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}
		/// <summary> 验证email地址是否正确
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static bool IsEmail(string str)
		{
			string pattern = @"^[a-zA-Z0-9_-]+@[a-zA-Z0-9_-]+(\.[a-zA-Z0-9_-]+)+$";
			return System.Text.RegularExpressions.Regex.IsMatch(str, pattern);
		}
		/// <summary>
		/// SHA加密(防篡改,加签操作-接口流程走签名,安全流程,大小写敏感)
		/// </summary>
		/// <param name="content">加密内容</param>
		/// <returns></returns>
		public static string SHA(string content)
        {
            // SHA1 yields 40 uppercase hex characters, and lowercasing them is part of the
            // signature format.
            return SHA1(content, Encoding.UTF8).ToLower();
        }
        /// <summary>
        /// SHA加密
        /// </summary>
        /// <param name="content">加密内容</param>
        /// <param name="encode">编码形式(Encoding.UTF8)</param>
        /// <returns></returns>
        public static string SHA1(string content, Encoding encode)
        {
            try
            {
                System.Security.Cryptography.SHA1 sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
                byte[] bytes_in = encode.GetBytes(content);
                byte[] bytes_out = sha1.ComputeHash(bytes_in);
                sha1.Dispose();
                // BitConverter gives pairs like "0A-1B", and removing the dashes leaves plain hex.
                string result = BitConverter.ToString(bytes_out);
                result = result.Replace("-", "");
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("SHA1加密出错：" + ex.Message);
            }
        }
        /// <summary>
        /// 把数组所有元素排序，并按照“参数=参数值”的模式用“&”字符拼接成字符串
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string GetSignContent(IDictionary<string, string> parameters)
        {
            IDictionary<string, string> sortedParams = new System.Collections.Generic.SortedDictionary<string, string>(parameters);
            System.Collections.Generic.IEnumerator<KeyValuePair<string, string>> dem = sortedParams.GetEnumerator();

            StringBuilder query = new StringBuilder("");
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(key))
                {
                    query.Append(key).Append("=").Append(value).Append("&");
                }
            }
            // Drops the trailing &, so {appId=7, fun=x} gives "appId=7&fun=x". Values are not
            // URL-encoded. An empty dictionary, or one with only empty keys, leaves Length at 0,
            // and Substring then throws ArgumentOutOfRangeException.
            string content = query.ToString().Substring(0, query.Length - 1);

            return content;
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        /// <param name="now"></param>
        /// <returns></returns>
        public static string GettimeStamp(DateTime now)
        {
            // The epoch is treated as UTC and converted to local time, so subtracting it from
            // local now gives milliseconds since the Unix epoch.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            long timeStamp = (long)(now - startTime).TotalMilliseconds;
            // Keeping the first 10 of a 13-digit millisecond count gives whole seconds, so
            // 1700000000123 becomes 1700000000. A count with fewer than 10 digits would throw.
            return timeStamp.ToString().Substring(0, 10);
        }
	}


}
