/*
 * Runs a borderless dialog where a user resets an account password by entering an email address or
 * phone number, requesting a verification code, and typing the new password twice. The constructor
 * sets the UI culture, builds the controls and fills three request objects in Init. The text boxes
 * then show gray placeholder texts, tracked through each box's Tag, and TextChanged handlers copy
 * the code and password into the reset request as the user types. Both send buttons choose email
 * or phone from the account text, stamp a timestamp, sign the request's public fields through a
 * sorted dictionary, post them with WebClient and parse a JSON reply. A successful code request
 * starts a background countdown that blocks further code requests through the button's Tag until
 * it ends.
 */
using NorviTra.SignIn;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Administration.helper;
using Administration.Properties;
using SignIn.Forms;
using language = Administration.helper.language;

namespace SignIn.Forms
{
    public partial class FormResetPassword : Form
    {
        /// <summary>
        /// Request for the reset itself, built once in Init and reused on every click; timestamp
        /// and signature are overwritten before each send, while the other fields keep what earlier
        /// clicks or typing stored.
        /// </summary>
        SignInStruct.ResetPassword resetPassword;
        /// <summary>
        /// Code request used when the account text is an email address; its event_ field is sent
        /// under the name "event".
        /// </summary>
        SignInStruct.MailboxVerification verificationCodeEmail;
        /// <summary>
        /// Code request used when the account text is a phone number.
        /// </summary>
        SignInStruct.VerificationCode verificationCodePhone;
        public FormResetPassword()
        {
            // Set before InitializeComponent, because the ComponentResourceManager there reads
            // CurrentUICulture when it applies the localized resources to each control.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SignInLanguageAdmin._DefaultLanguage);  //语言
            InitializeComponent();
            Init();
            ShowInTaskbar = false;
            ChangeLang();
        }

        #region 初始化数据
        /// <summary>
        /// Fills the three request objects with their fixed values, then puts the placeholder texts
        /// into the four boxes in gray with Tag "false", which marks each box as holding a
        /// placeholder.
        /// </summary>
        private void Init()
        {
            // Must be created before the placeholder texts are assigned below, since those
            // assignments raise TextChanged handlers that write into this object.
            resetPassword = new SignInStruct.ResetPassword
            {
                signature = "",
                requestType = "1",
                fun = "FUN_RESET_PASSWORD",
                appId = SignInStruct.appId,
                email = "",
                code = "",
                accountType = "1",
                newPwd = "",
                phone = "",
            };
            verificationCodeEmail = new SignInStruct.MailboxVerification
            {
                signature = "",
                requestType = "1",
                fun = "FUN_MAILBOX_VERIFICATION",
                appId = SignInStruct.appId,
                event_ = 2,//重置密码
            };
            verificationCodePhone = new SignInStruct.VerificationCode
            {
                signature = "",
                requestType = "1",
                fun = "FUN_SMS_VERIFICATION",
                appId = SignInStruct.appId,
                smsType = "1",//重置密码
            };
            // Assigning these texts raises TextChanged, so resetPassword.code starts out as the
            // code placeholder and newPwd as the confirm-password placeholder, because that box is
            // assigned last.
            TxtPhoneNumber.Text = Administration.helper.language._Account;
            TxtVerificationCode.Text = Administration.helper.language._IdentifyingCode;
            TxtPassword.Text = Administration.helper.language._Password;
            TxtDuplicatepassword.Text = Administration.helper.language._ConfirmPassword;
            TxtPhoneNumber.ForeColor = TxtVerificationCode.ForeColor = TxtPassword.ForeColor = TxtDuplicatepassword.ForeColor = Color.LightGray;
            // Tag holds the string "true" or "false" and is read back with Convert.ToBoolean in
            // Txt_Enter; any other value would make that call throw.
            TxtPhoneNumber.Tag = TxtVerificationCode.Tag = TxtPassword.Tag = TxtDuplicatepassword.Tag = "false";
        }
        #endregion

        #region 关闭窗口
        private void CloseWindow_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }
        #endregion

        #region 重置密码
        /// <summary>
        /// Checks the code, the password length and the match between both password boxes, then
        /// signs and posts the reset request for the email or phone account; the first failed check
        /// shows its tip and stops.
        /// </summary>
        private void BtnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                //验证码是否匹配
                if (resetPassword.code != TxtVerificationCode.Text)
                {
                    // resetPassword.code is kept in step with the box by
                    // TxtVerificationCode_TextChanged.
                    Public.Tipsshow(language._ErrorVerificationCode);
                    return;
                }
                // newPwd holds the text of whichever password box changed last; the bounds are
                // inclusive, so 5 characters are rejected and both 6 and 16 are accepted.
                if (resetPassword.newPwd.Length < 6 || resetPassword.newPwd.Length > 16) //密码：6-16个字母数字
                {
                    Public.Tipsshow(language._Plsbb);
                    return;
                }
                // Once this passes, both boxes are equal, so the newPwd sent matches both whatever
                // box was edited last.
                if (TxtPassword.Text != TxtDuplicatepassword.Text)
                {
                    Public.Tipsshow(language._PasswordsDiffer);
                    return;
                }
                string result = "";
                if (SignInPublic.IsEmail(TxtPhoneNumber.Text.Replace(" ", "")))
                {
                    // This branch leaves phone as it is: empty from Init, unless a phone attempt
                    // ran earlier.
                    resetPassword.accountType = "1"; //邮箱
                    resetPassword.email = TxtPhoneNumber.Text.Replace(" ", "");
                    // These ServicePointManager settings are process-wide and apply to requests
                    // made after them, so they are set before the WebClient sends.
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    resetPassword.timestamp = SignInPublic.GettimeStamp(DateTime.Now);
                    IDictionary<string, string> sortedParams = new SortedDictionary<string, string>();
                    // Every public field except signature goes into the sorted dictionary under
                    // its own name; signature is replaced by the key entry, so a signature left
                    // over from an earlier click never enters the new one.
                    foreach (FieldInfo field in resetPassword.GetType().GetFields())
                    {
                        if (field.Name == "signature")
                        {
                            sortedParams.Add("key", SignInStruct.appKey);
                        }
                        else
                        {
                            // A field that is null would make ToString throw; that exception is
                            // not a WebException, so the catch shows it at once.
                            sortedParams.Add(field.Name, field.GetValue(resetPassword).ToString());
                        }
                    }
                    // The sorted pairs are joined by SignInPublic.GetSignContent and hashed by
                    // SignInPublic.SHA, and the result is stored in signature before the form post
                    // below is built.
                    resetPassword.signature = SignInPublic.SHA(SignInPublic.GetSignContent(sortedParams));
                    NameValueCollection postVars = new NameValueCollection();
                    foreach (FieldInfo field in resetPassword.GetType().GetFields())
                    {
                        // The posted fields include the new signature but not the key, which only
                        // enters the signed text.
                        postVars.Add(field.Name, field.GetValue(resetPassword).ToString());
                    }
                    using (WebClient myWebClient = new WebClient())
                    {
                        // The header value comes from the same default language that set the UI
                        // culture in the constructor.
                        myWebClient.Headers.Add("Accept-Language", SignInLanguageAdmin.LanguageMappingTable(SignInLanguageAdmin._DefaultLanguage));
                        // UploadValues sends the pairs as an HTTP form POST and throws
                        // WebException when the connection or the HTTP status fails, which leads
                        // to the retry in the catch.
                        byte[] responseArray = myWebClient.UploadValues(SignInPublic.GeturlRegister, "POST", postVars);
                        result = Encoding.UTF8.GetString(responseArray);
                    }
                }
                else if (SignInPublic.IsPhoneNumber(TxtPhoneNumber.Text.Replace(" ", "")))
                {
                    resetPassword.accountType = "2"; //手机号
                    // In this branch the email field is sent as the literal "undefined", not left
                    // empty.
                    resetPassword.email = "undefined";
                    resetPassword.phone = TxtPhoneNumber.Text.Replace(" ", "");
                    resetPassword.timestamp = SignInPublic.GettimeStamp(DateTime.Now);
                    IDictionary<string, string> sortedParams = new SortedDictionary<string, string>();
                    foreach (FieldInfo field in resetPassword.GetType().GetFields())
                    {
                        if (field.Name == "signature")
                        {
                            sortedParams.Add("key", SignInStruct.appKey);
                        }
                        else
                        {
                            sortedParams.Add(field.Name, field.GetValue(resetPassword).ToString());
                        }
                    }
                    resetPassword.signature = SignInPublic.SHA(SignInPublic.GetSignContent(sortedParams));
                    NameValueCollection postVars = new NameValueCollection();
                    foreach (FieldInfo field in resetPassword.GetType().GetFields())
                    {                        
                        postVars.Add(field.Name, field.GetValue(resetPassword).ToString());
                    }
                    using (WebClient myWebClient = new WebClient())
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        myWebClient.Headers.Add("Accept-Language", SignInLanguageAdmin.LanguageMappingTable(SignInLanguageAdmin._DefaultLanguage));
                        byte[] responseArray = myWebClient.UploadValues(SignInPublic.GeturlRegister, "POST", postVars);
                        result = Encoding.UTF8.GetString(responseArray);
                    }
                }
                else
                {
                    Public.Tipsshow(language._Petca);
                    return;
                }
                // Both branches reach this point with the raw reply text, which is read as a
                // RegistrationReturn.
                SignInJson.RegistrationReturn reply = JsonConvert.DeserializeObject<SignInJson.RegistrationReturn>(result);
                // Reason is shown whether or not the reset worked.
                Public.Tipsshow(reply.Reason);
                // Success is compared without regard to case, so "True" and "true" both close the
                // form.
                if (reply.Success.ToLower() == "true")
                {
                    Close();
                }
            }
            //找到此主机的连接请求失败
            catch (Exception ex)
            {
                // On the first failure of the request itself IShttp is false: it is set to true and
                // the whole click is run once more. Because the flag stays true afterwards, a second
                // failure is shown to the user instead of recursing again. Any other error, such as a
                // reply that cannot be read, is shown at once, so that the request is not sent again.
                if (SignInPublic.IShttp || !(ex is WebException))
                {
                    // The message is searched for these markers and this text; a match shows the
                    // localized network-status tip, any other message is shown as it stands.
                    if ((ex.Message.Contains("(443)") || ex.Message.Contains("(80)")) || ex.Message.Contains("主机的连接请求失败"))
                        Public.Tipsshow(language._NetStatusError);
                    else Public.Tipsshow(ex.Message);
                }
                else
                {
                    SignInPublic.IShttp = true;
                    BtnRegister_Click(null, null);
                }
                // Every caught exception is logged, including the one that leads to the retry.
                SimpleLog.Log(ex.Message);
            }
        }
        #endregion

        #region 获取验证码
        /// <summary>
        /// Sends a verification code to the email address or phone number in the account box and,
        /// on success, starts the countdown; while Tag is not "true", clicks do nothing.
        /// </summary>
        private void BtnGetVerificationCode_Click(object sender, EventArgs e)
        {
            if (BtnGetVerificationCode.Tag.ToString() == "true")
            {
                try
                {
                    string strResult = "";
                    if (SignInPublic.IsEmail(TxtPhoneNumber.Text.Replace(" ", "")))
                    {
                        // Spaces are removed here too, so the code goes to the same account that
                        // the reset request later sends.
                        verificationCodeEmail.email = TxtPhoneNumber.Text.Replace(" ", "");
                        verificationCodeEmail.timestamp = SignInPublic.GettimeStamp(DateTime.Now);
                        IDictionary<string, string> sortedParams = new SortedDictionary<string, string>();
                        foreach (FieldInfo field in verificationCodeEmail.GetType().GetFields())
                        {
                            if (field.Name == "signature")
                            {
                                sortedParams.Add("key", SignInStruct.appKey);
                            }
                            else if (field.Name == "event_")
                            {
                                // event_ is sent as "event" both in the signed text and in the
                                // post, so the signature covers the same name the server receives.
                                sortedParams.Add("event", field.GetValue(verificationCodeEmail).ToString());
                            }
                            else
                            {
                                sortedParams.Add(field.Name, field.GetValue(verificationCodeEmail).ToString());
                            }
                        }
                        // Signed in the same way as the reset request: sorted fields with key in
                        // place of signature, joined and hashed.
                        verificationCodeEmail.signature = SignInPublic.SHA(SignInPublic.GetSignContent(sortedParams));//获取签名
                        NameValueCollection postVars = new NameValueCollection();
                        foreach (FieldInfo field in verificationCodeEmail.GetType().GetFields())
                        {
                            if (field.Name == "event_") postVars.Add("event", field.GetValue(verificationCodeEmail).ToString());
                            else postVars.Add(field.Name, field.GetValue(verificationCodeEmail).ToString());
                        }
                        using (WebClient myWebClient = new WebClient())
                        {
                            ServicePointManager.Expect100Continue = true;
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                            myWebClient.Headers.Add("Accept-Language", SignInLanguageAdmin.LanguageMappingTable(SignInLanguageAdmin._DefaultLanguage));
                            byte[] responseArray = myWebClient.UploadValues(SignInPublic.GeturlRegister, "POST", postVars);
                            strResult = Encoding.UTF8.GetString(responseArray);
                        }
                    }
                    else if (SignInPublic.IsPhoneNumber(TxtPhoneNumber.Text.Replace(" ", "")))
                    {
                        // The phone request has no renamed field, so every field is signed and
                        // posted under its own name.
                        verificationCodePhone.phone = TxtPhoneNumber.Text.Replace(" ", "");
                        verificationCodePhone.timestamp = SignInPublic.GettimeStamp(DateTime.Now);
                        IDictionary<string, string> sortedParams = new SortedDictionary<string, string>();
                        foreach (FieldInfo field in verificationCodePhone.GetType().GetFields())
                        {
                            if (field.Name == "signature")
                            {
                                sortedParams.Add("key", SignInStruct.appKey);
                            }
                            else
                            {
                                sortedParams.Add(field.Name, field.GetValue(verificationCodePhone).ToString());
                            }
                        }
                        verificationCodePhone.signature = SignInPublic.SHA(SignInPublic.GetSignContent(sortedParams));//获取签名
                        NameValueCollection postVars = new NameValueCollection();
                        foreach (FieldInfo field in verificationCodePhone.GetType().GetFields())
                        {
                            postVars.Add(field.Name, field.GetValue(verificationCodePhone).ToString());
                        }
                        using (WebClient myWebClient = new WebClient())
                        {
                            ServicePointManager.Expect100Continue = true;
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                            myWebClient.Headers.Add("Accept-Language", SignInLanguageAdmin.LanguageMappingTable(SignInLanguageAdmin._DefaultLanguage));
                            byte[] responseArray = myWebClient.UploadValues(SignInPublic.GeturlRegister, "POST", postVars);
                            strResult = Encoding.UTF8.GetString(responseArray);
                        }
                    }
                    else
                    {
                        Public.Tipsshow(language._Petca);
                        return;
                    }
                    SignInJson.RegistrationReturn reply = JsonConvert.DeserializeObject<SignInJson.RegistrationReturn>(strResult);
                    // On success nothing is shown; only the countdown on the button tells the user
                    // that the code was sent.
                    if (reply.Success.ToLower() == "true")
                    {
                        // The countdown runs on its own thread so Thread.Sleep does not block the
                        // UI; it receives 60 as an object and unboxes it with (int) in Timer. Tag is
                        // set here as well, so that a click queued behind this one sends no second
                        // code, and a background thread does not keep the program running.
                        BtnGetVerificationCode.Tag = "false";
                        Thread thread = new Thread(Timer) { IsBackground = true };
                        thread.Start(60);
                    }
                    else
                    {
                        // On failure the button stays ready, so the user can correct the account
                        // and try again.
                        Public.Tipsshow(reply.Reason);
                    }
                }
                catch (Exception ex)
                {
                    // Same single-retry scheme as the reset handler, and the flag is shared: once
                    // either handler has used the retry, later WebExceptions in both handlers are
                    // shown instead of retried.
                    if (SignInPublic.IShttp || !(ex is WebException))
                    {
                        if ((ex.Message.Contains("(443)") || ex.Message.Contains("(80)")) || ex.Message.Contains("主机的连接请求失败"))
                            Public.Tipsshow(language._NetStatusError);
                        else Public.Tipsshow(ex.Message);
                    }
                    else
                    {
                        SignInPublic.IShttp = true;
                        // Tag is still "true" when a send fails, so the rerun passes the guard at
                        // the top.
                        BtnGetVerificationCode_Click(null, null);
                    }
                }
            }
        }
        #endregion

        #region 重置密码内容改变
        /// <summary>
        /// Clears the box when its text still equals the placeholder; setting Text raises
        /// TextChanged, which in the code and password boxes also clears the matching request
        /// field.
        /// </summary>
        private void TxtPhoneNumber_Click(object sender, EventArgs e)
        {
            if (TxtPhoneNumber.Text == language._Account)
            {
                TxtPhoneNumber.Text = "";
            }
        }

        private void TxtPassword_Click(object sender, EventArgs e)
        {
            if (TxtPassword.Text == language._Password)
            {
                TxtPassword.Text = "";
            }
        }

        private void TxtVerificationCode_Click(object sender, EventArgs e)
        {
            if (TxtVerificationCode.Text == language._IdentifyingCode)
            {
                TxtVerificationCode.Text = "";
            }
        }

        private void TxtDuplicatepassword_Click(object sender, EventArgs e)
        {
            if (TxtDuplicatepassword.Text == language._ConfirmPassword)
            {
                TxtDuplicatepassword.Text = "";
            }
        }

        /// <summary>
        /// newPwd follows whichever password box was edited last; see the equality check in
        /// BtnRegister_Click.
        /// </summary>
        private void TxtPassword_TextChanged(object sender, EventArgs e)
        {
            resetPassword.newPwd = TxtPassword.Text;
        }

        private void TxtDuplicatepassword_TextChanged(object sender, EventArgs e)
        {
            resetPassword.newPwd = TxtDuplicatepassword.Text;
        }

        /// <summary>
        /// Keeps resetPassword.code equal to the box text, placeholder included, until a user edits
        /// it.
        /// </summary>
        private void TxtVerificationCode_TextChanged(object sender, EventArgs e)
        {
            resetPassword.code = TxtVerificationCode.Text;
        }

        #endregion

        #region 定时器
        /// <summary>
        /// Counts down from the boxed start value, showing each remaining second on the button
        /// through the _RIS text with "{0}" replaced by the count, then restores the button text
        /// and sets Tag back to "true".
        /// </summary>
        void Timer(object time)
        {
            try
            {
                // Starting from 60, i is decremented before each display, so the button shows 59
                // first and 0 last, each for about one second, and the restore runs after about 60
                // seconds.
                int i = (int)time;
                BtnGetVerificationCode.Tag = "false";
                while (i > 0)
                {
                    i--;
                    // On the worker thread InvokeRequired is true, so the text change is
                    // marshalled to the UI thread; the else branch runs only if Timer is called on
                    // the UI thread.
                    if (BtnGetVerificationCode.InvokeRequired)
                    {
                        Action<string> actionDelegate = (x) => { this.BtnGetVerificationCode.Text = Administration.helper.language._RIS.Replace("{0}", x); };
                        BtnGetVerificationCode.Invoke(actionDelegate, i.ToString());
                    }
                    else
                    {
                        BtnGetVerificationCode.Text = Administration.helper.language._RIS.Replace("{0}", i.ToString());
                    }
                    Thread.Sleep(1000);
                }
                Action restoreButton = (() => { this.BtnGetVerificationCode.Text = Administration.helper.language._SendVerificationCode; this.BtnGetVerificationCode.Tag = "true"; });
                // If the form has been closed during the countdown, Invoke throws; the catch below
                // only logs it and the thread ends.
                this.Invoke(restoreButton);
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex.Message);
            }
        }
        #endregion
        #region 错误信息返回
        private void BtnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region txt框的事件监听
        /// <summary>
        /// A box whose Tag is "false" still shows its placeholder, so entering it clears the text;
        /// the text turns black, and because ForeColor was just set to Black the password boxes are
        /// always masked with '*' on entry.
        /// </summary>
        private void Txt_Enter(object sender, EventArgs e)
        {
            TextBox TxtBox = (TextBox)sender;
            if (!Convert.ToBoolean(TxtBox.Tag.ToString()))
            {
                TxtBox.Text = "";
            }
            TxtBox.ForeColor = Color.Black;
            if (TxtBox.Name == "TxtPassword" || TxtBox.Name == "TxtDuplicatepassword")
            {
                if (TxtBox.ForeColor == Color.Black) TxtBox.PasswordChar = '*';
                else TxtBox.PasswordChar = '\0';
            }
        }
        /// <summary>
        /// An empty box gets its placeholder back in light gray with Tag "false"; any other text,
        /// even only spaces, is kept and marked "true".
        /// </summary>
        private void Txt_Leave(object sender, EventArgs e)
        {
            TextBox TxtBox = (TextBox)sender;
            if (TxtBox.Text == "")
            {
                switch (TxtBox.Name)
                {
                    case "TxtPhoneNumber":
                        TxtBox.Text = Administration.helper.language._Account;
                        break;
                    case "TxtVerificationCode":
                        TxtBox.Text = Administration.helper.language._IdentifyingCode;
                        break;
                    case "TxtPassword":
                        TxtBox.Text = Administration.helper.language._Password;
                        break;
                    case "TxtDuplicatepassword":
                        TxtBox.Text = Administration.helper.language._ConfirmPassword;
                        break;
                }
                TxtBox.ForeColor = Color.LightGray;
                TxtBox.Tag = "false";
            }
            else
            {
                TxtBox.Tag = "true";
            }
            // A placeholder is gray, so '\0' turns masking off and it stays readable; typed
            // passwords are black and stay masked.
            if (TxtBox.Name == "TxtPassword" || TxtBox.Name == "TxtDuplicatepassword")
            {
                if (TxtBox.ForeColor == Color.Black) TxtBox.PasswordChar = '*';
                else TxtBox.PasswordChar = '\0';
            }
        }
        #endregion

        #region   按钮悬停事件
        /// <summary>
        /// The hover and leave handlers swap the background image of the button that raised the
        /// event between its hover and normal images.
        /// </summary>
        private void BtnSure_MouseHover(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.RounBack1_s;
        }
        private void BtnSure_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.RounBack1_n;
        }
        private void BtnGetVerificationCode_MouseHover(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.RounBack_s;
        }
        private void BtnGetVerificationCode_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.RounBack;
        }
        #endregion

        /// <summary>
        /// 语言切换
        /// </summary> 
        private void ChangeLang()
        {
            Localization.RefreshFormLanguage(this);
        }
    }
}
