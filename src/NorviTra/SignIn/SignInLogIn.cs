/*
 * Runs the sign-in flow either through a modal login dialog or silently from saved credentials.
 * Both Signin overloads normalize the language code and store appKey, appId and the language in
 * static fields of SignInStruct and SignInLanguageAdmin. They then show FormLogIn and treat
 * DialogResult.OK as success. AutoSignin reads the saved account and password, picks the email or
 * the phone request struct, signs its fields with SignInPublic helpers, posts them with WebClient
 * and copies the JSON result into SignInPublic's static session fields. Results travel through
 * those shared statics, so callers read them after a true return.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorviTra.SignIn
{
    public class SignInLogIn
    {
        /// <summary>
        /// 注册/登录
        /// </summary>
        /// <param name="languge">语言类别</param>
        /// <param name="appKey">appKey</param>
        /// <param name="appId">appId</param>
        /// <param name="Back">字体背景色</param>
        /// <param name="accountNumber">账户</param>
        /// <param name="userId">用户ID</param>
        /// <param name="head_pic">头像</param>
        /// <param name="phone">电话号码</param>
        /// <param name="email">邮箱</param>
        /// <param name="token">标识</param>
        /// <param name="userName">客户名称</param>
        /// <returns></returns>
		public static bool Signin(string languge,string appKey, string appId, System.Drawing.Color Back, out string accountNumber, out string userId, out string head_pic, out string phone, out string email,out string token, out string userName)
		{
			// Maps short codes to longer tags, and unrecognized values pass through unchanged.
			switch (languge)
			{
				case "cn":
					languge = "zh-cn";
					break;
				case "chs":
					languge = "zh-chs";
					break;
				case "en":
					languge = "en";
					break;
				case "cht":
					languge = "zh-cht";
					break;
				case "kor":
					languge = "kor";
					break;
				case "jp":
					languge = "jp";
					break;
				default:
					break;
			}
			// Only zh-cn is kept here. Every other result of the switch, such as en, kor or an
			// unknown code, is replaced with zh-chs, so the dialog only ever receives one of these
			// two values.
			languge = (languge == "zh-cn" ? languge : "zh-chs");
			// The out parameters are all assigned before the try, so the catch path can return
			// false with them left empty.
			accountNumber = string.Empty;
			userId = string.Empty;
			head_pic = string.Empty;
			phone = string.Empty;
			email = string.Empty;
			token = string.Empty;
			userName = string.Empty;
			try
			{
				// These statics are written before the dialog is constructed, and they stay set
				// after the call whatever the result.
				SignInStruct.appKey = appKey;
				SignInStruct.appId = appId;
				SignInStruct.BackgroundColor = Back;
				SignInLanguageAdmin._DefaultLanguage = languge;
				using (global::SignIn.Forms.FormLogIn f = new global::SignIn.Forms.FormLogIn())
				{
					f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
					// ShowDialog blocks until the form closes. Only an OK result counts as
					// success, and any other way of closing returns false.
					if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						// On OK the values are read from the statics in SignInStruct and
						// SignInPublic, not from the form object.
						accountNumber = SignInStruct.accountNumber;
						userId = SignInPublic.userId;
						head_pic = SignInPublic.head_pic;
						token = SignInPublic.token;
						// phone is returned empty here, while the other outputs come from
						// SignInPublic.
						phone = "";
						userName = SignInPublic.userName;
						email = SignInPublic.email;
						return true;
					}
					return false;
				}
			}
			catch (Exception)
			{
				// Any exception from the setup or the dialog is swallowed and reported as false,
				// with every output still empty.
				return false;
		}
		}
		/// <summary>
		/// 注册/登录
		/// </summary>
		/// <param name="appKey">appKey</param>
		/// <param name="appId">appId</param>
		public static bool Signin(string appKey, string appId,string languge)
		{
			// Same flow as the overload above, without the background color and the out values, so
			// callers read the SignInPublic statics for user data.
			try
			{
				switch (languge)
				{
					case "cn":
						languge = "zh-cn";
						break;
					case "chs":
						languge = "zh-chs";
						break;
					case "en":
						languge = "en";
						break;
					case "cht":
						languge = "zh-cht";
						break;
					case "kor":
						languge = "kor";
						break;
					case "jp":
						languge="jp";
						break;
					default:
						break;
				}
				// Same collapse to zh-cn or zh-chs as in the first overload.
				languge = (languge == "zh-cn" ? languge : "zh-chs");
				SignInStruct.appKey = appKey;
				SignInStruct.appId = appId;
				SignInLanguageAdmin._DefaultLanguage = languge;
				using (global::SignIn.Forms.FormLogIn f = new global::SignIn.Forms.FormLogIn())
				{
					f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
					if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						return true;
					}
					return false;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

        /// <summary>
        /// 自动登录(使用已保存的账户和密码)
        /// </summary>
		public static bool AutoSignin(string appKey,string appId)
		{
			try
			{
				// AutoSignin does not set SignInLanguageAdmin._DefaultLanguage, so the
				// Content-Language header below uses whatever value is already stored there.
				SignInStruct.appKey = appKey;
				SignInStruct.appId = appId;
				string result = "";
				//读取(最近一次) 是否登录过授权(1)
				string logIn_State = SignInLanguageAdmin.Read("Registration", "IsEmail", "");
				// Convert.ToBoolean accepts only "True" or "False" in any letter case. An empty or
				// other saved value throws FormatException, which lands in the catch at the end.
				if (!Convert.ToBoolean(logIn_State)) return false;
				// The saved account and password may carry a "username=" prefix, which is stripped
				// before each use below.
				string val = SignInLanguageAdmin.Read("Registration", "Account", "");
				string pwd = SignInLanguageAdmin.Read("Registration", "Password", "");
                ////判断是否是邮箱
                if(SignInPublic.IsEmail(val.Replace("username=","")))
                {
                    SignInStruct.SignInEmail signInEmail = new SignInStruct.SignInEmail();
                    signInEmail.phone = "";
                    signInEmail.signature = "";
                    signInEmail.requestType = "json";
                    signInEmail.fun = "doUserLogin";
                    signInEmail.appId = SignInStruct.appId;
                    signInEmail.email = val.Replace("username=","");
                    signInEmail.accountType = "1";
                    signInEmail.password = pwd.Replace("username=","");
                    // A password outside 6 to 16 characters stops here with a tip and sends no
                    // request.
                    if (signInEmail.password.Length < 6 || signInEmail.password.Length > 16)
                    {
                        Administration.helper.Public.Tipsshow(language._Plsbb);
                        return false;
                    }
                    // These ServicePointManager settings are process-wide and must be in place
                    // before UploadValues opens the connection.
                    System.Net.ServicePointManager.Expect100Continue = true;
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    signInEmail.timestamp = SignInPublic.GettimeStamp(System.DateTime.Now);
                    // The signing set is every public field except signature, with appKey added in
                    // its place. The sorted dictionary orders the keys, so the signature does not
                    // depend on the order of the fields. Every field is assigned above, so no
                    // ToString call meets null.
                    IDictionary<string, string> parameters = new System.Collections.Generic.SortedDictionary<string, string>();
                    foreach (var item in signInEmail.GetType().GetFields())
                    {
                        if (item.Name == "signature")
                        {
                            parameters.Add("appKey", SignInStruct.appKey);
                            continue;
                        }
                        parameters.Add(item.Name, item.GetValue(signInEmail).ToString());
                    }
                    // The signature is computed only after timestamp is set. The form fields are
                    // collected afterwards, so the posted signature field holds the hash, while
                    // appKey itself is not posted.
                    signInEmail.signature = SignInPublic.SHA(SignInPublic.GetSignContent(parameters));

                    //参数
                    System.Collections.Specialized.NameValueCollection reqparm = new System.Collections.Specialized.NameValueCollection();
                    foreach (var item in signInEmail.GetType().GetFields())
                    {
                        reqparm.Add(item.Name, item.GetValue(signInEmail).ToString());
                    }
                    using (System.Net.WebClient webClient = new System.Net.WebClient())
                    {
                        webClient.Headers.Add("Content-Language", SignInLanguageAdmin.LanguageMappingTable(SignInLanguageAdmin._DefaultLanguage));
                        // UploadValues form-encodes reqparm as the request body and returns the
                        // raw response bytes, which are decoded as UTF-8.
                        byte[] responsebytes = webClient.UploadValues(SignInPublic.GeturlRegister, "post", reqparm);
                        result = System.Text.Encoding.UTF8.GetString(responsebytes);
                    }
                    // 针对Json格式字符串进行解析
                    SignInJson.LogInReturn model = Newtonsoft.Json.JsonConvert.DeserializeObject<SignInJson.LogInReturn>(result);
                    // The service's Success string is compared without regard to case. On failure
                    // the email branch clears accountNumber and falls through to return false.
                    if (model.Success.ToLower() == "true")
                    {
                        SignInPublic.userId = model.data.userid;
                        SignInPublic.head_pic = model.data.head_pic;
                        SignInPublic.token = model.data.token;
                        SignInPublic.phone = model.data.phone;
                        SignInPublic.email = model.data.email;
                        SignInPublic.userName = model.data.username;
                        SignInStruct.accountNumber = signInEmail.email;
                        return true;
                    }
                    else
                    {
                        SignInStruct.accountNumber = string.Empty;
                    }
                }
				else if (SignInPublic.IsPhoneNumber(val.Replace("username=", "")))
                {
					// The phone branch builds the same signed request with the SignIn struct and
					// accountType 0. Its failure path leaves accountNumber unchanged.
					SignInStruct.SignIn signIn = new SignInStruct.SignIn();
					signIn.phone = val.Replace("username=", "");
					signIn.signature = "";
					signIn.requestType = "json";
					signIn.fun = "doUserLogin";
					signIn.appId = SignInStruct.appId;
					signIn.accountType = "0";
					signIn.password = pwd.Replace("username=", "");
					if (signIn.password.Length < 6 || signIn.password.Length > 16)
					{
						Administration.helper.Public.Tipsshow(language._Plsbb);
						return false;
					}
					signIn.timestamp = SignInPublic.GettimeStamp(System.DateTime.Now);
					IDictionary<string, string> parameters = new System.Collections.Generic.SortedDictionary<string, string>();
					foreach (var item in signIn.GetType().GetFields())
					{
						if (item.Name == "signature")
						{
							parameters.Add("appKey", SignInStruct.appKey);
							continue;
						}
						parameters.Add(item.Name, item.GetValue(signIn).ToString());
					}
					signIn.signature = SignInPublic.SHA(SignInPublic.GetSignContent(parameters));
					//参数
					System.Collections.Specialized.NameValueCollection reqparm = new System.Collections.Specialized.NameValueCollection();
					foreach (var item in signIn.GetType().GetFields())
					{
						reqparm.Add(item.Name, item.GetValue(signIn).ToString());
					}
					using (System.Net.WebClient webClient = new System.Net.WebClient())
					{
						System.Net.ServicePointManager.Expect100Continue = true;
						System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
						webClient.Headers.Add("Content-Language", SignInLanguageAdmin.LanguageMappingTable(SignInLanguageAdmin._DefaultLanguage));
						byte[] responsebytes = webClient.UploadValues(SignInPublic.GeturlRegister, "post", reqparm);
						result = System.Text.Encoding.UTF8.GetString(responsebytes);
					}
					// 针对Json格式字符串进行解析
					SignInJson.LogInReturn model = Newtonsoft.Json.JsonConvert.DeserializeObject<SignInJson.LogInReturn>(result);
					if (model.Success.ToLower() == "true")
					{
						SignInPublic.userId = model.data.userid;
						SignInPublic.head_pic = model.data.head_pic;
						SignInPublic.token = model.data.token;
						SignInPublic.phone = model.data.phone;
						SignInPublic.email = model.data.email;
						SignInPublic.userName = model.data.username;
						SignInStruct.accountNumber = signIn.phone;
						return true;
					}
				}
                else
                {
                    return false;
                }

            }
			catch (Exception)
			{
				// Any exception triggers one retry with IShttp set: from the network, from JSON
				// parsing, or from a null model. Setting IShttp switches GeturlRegister to
				// urlRegisterHttp. IShttp is not reset in this method, so a second failure returns
				// false and later calls keep using that address.
				if (!SignInPublic.IShttp)
				{
					SignInPublic.IShttp = true;
					return AutoSignin(appKey,appId);
				}
			}
			// Reached after a failed response in either branch, or from the catch once IShttp is
			// already true.
			return false;
		}

    }
}
