/*
 * A borderless registration dialog that checks what the user typed, signs it and posts account
 * sign-up and verification-code requests. The constructor sets the UI culture and builds the
 * controls, then Init fills three reusable request objects and puts grey placeholder text in the
 * four text boxes. Txt_Enter and Txt_Leave swap the placeholders in and out, using each box's Tag
 * as a flag for real input. The click handlers copy the account box into the email or phone field,
 * sign every public field of the request object through SignInPublic, and POST the fields as a
 * form. A successful code request starts a background Timer thread that counts down on the button
 * and blocks repeat sends through its Tag, and both click handlers retry once through the shared
 * SignInPublic.IShttp flag when the web request fails.
 */
using NorviTra.SignIn;
using Newtonsoft.Json;
using SignIn;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using helper = Administration.helper;
using Register = NorviTra.SignIn.SignInStruct.Register;
using MailboxVerification = NorviTra.SignIn.SignInStruct.MailboxVerification;
using VerificationCode = NorviTra.SignIn.SignInStruct.VerificationCode;
using RegistrationReturn = NorviTra.SignIn.SignInJson.RegistrationReturn;

namespace SignIn.Forms
{
    public partial class FormRegister : Form
    {
        /// <summary>
        /// Request templates built once in Init and reused for every click. Each send overwrites
        /// timestamp and signature in place, and fields a click sets, such as email or phone, keep
        /// their values for later clicks.
        /// </summary>
        private Register register;
        private MailboxVerification verificationCodeEmail;
        private VerificationCode verificationCodePhone;
        public FormRegister()
        {
            // Set before InitializeComponent because ComponentResourceManager.ApplyResources reads
            // CurrentUICulture, so the controls load the resources of the chosen language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorviTra.SignIn.SignInLanguageAdmin._DefaultLanguage);

            InitializeComponent();
            ShowInTaskbar = false;
            // Init must run before any box can get focus: Txt_Enter and Txt_Leave call
            // box.Tag.ToString(), and the text boxes get their Tag only in Init.
            Init();
            ChangeLang();
        }
        private void Init()
        {
            register= new Register();
            // Each string field set here gets an empty value rather than being left unset, because
            // the signing loops call ToString on the value of every public field.
            register.signature = "";
            register.requestType = "json";
            // fun names the operation; the two verification-code requests below carry other fun
            // values.
            register.fun = "user.register";  
            register.appId = SignInStruct.appId;
            register.userName = "";
            register.userType = 1;           
            register.password = "";
            register.phone = "";
            register.address = "";
            register.email = "";
            register.thirdType = "";
            register.code = "";
            register.ip = "";
            register.head_pic = "";
            // Starts at 2, the value BtnRegister_Click uses for an email address; a valid phone
            // number changes it to 1.
            register.accountType = 2;
            register.province = "";
            register.city = "";
            register.trade = "";
            register.customTrade = "";
            register.source = 4;
            verificationCodeEmail = new MailboxVerification();
            verificationCodeEmail.signature = "";
            verificationCodeEmail.requestType = "json";
            verificationCodeEmail.fun = "vcode.sendMail";
            verificationCodeEmail.appId = SignInStruct.appId;
            // Sent on the wire as "event", which is a C# keyword and so cannot be the field name.
            verificationCodeEmail.event_ = 1;
            verificationCodePhone = new VerificationCode();
            verificationCodePhone.signature = "";
            verificationCodePhone.requestType = "json";
            verificationCodePhone.fun = "vcode.send";
            verificationCodePhone.appId = SignInStruct.appId;
            verificationCodePhone.smsType = "";
            // Setting the confirm-password placeholder here also fires
            // TxtDuplicatepassword_TextChanged, so register.password starts out holding that
            // placeholder text.
            TxtPhoneNumber.Text =helper.language._Account;
            TxtVerificationCode.Text=helper.language._IdentifyingCode;
            TxtPassword.Text = helper.language._Password;
            TxtDuplicatepassword.Text=helper.language._ConfirmPassword;
            TxtPhoneNumber.ForeColor = TxtVerificationCode.ForeColor= TxtPassword.ForeColor = TxtDuplicatepassword.ForeColor = Color.LightGray;
            TxtPhoneNumber.Tag= TxtVerificationCode.Tag = TxtPassword.Tag = TxtDuplicatepassword.Tag = "false";
        }


        /// <summary>
        /// Both the close panel and BtnReturn are wired to this handler, so either one closes the
        /// dialog without registering.
        /// </summary>
        private void CloseWindow_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only letters, digits, the '@', '.', '_' and '-' of an e-mail address and backspace
        /// (char 8) get through. Every other key is swallowed.
        /// </summary>
        private void TxtPhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == (char)8))
            {
                if (!char.IsLetterOrDigit(e.KeyChar) && "@._-".IndexOf(e.KeyChar) < 0)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The length rule reads register.password, which follows the confirm box. For example,
        /// "abc12" (5 characters) and any 17-character entry are rejected, while 6 to 16 characters
        /// pass. The next check then requires the password box to hold the same text.
        /// </summary>
        private void BtnRegister_Click(object sender, EventArgs e)
        {
            if (register.password.Length<6|| register.password.Length > 16)
            {
                helper.Public.Tipsshow(helper.language._Plsbb);
                return;
            }
            if (TxtPassword.Text != TxtDuplicatepassword.Text)
            {
                helper.Public.Tipsshow(helper.language._PasswordsDiffer);
                return;
            }
            try
            {
                // Spaces are stripped before each test, so "12 34" is checked as "1234". Email is
                // tested first, so input that passes both tests registers as an email with
                // accountType 2, and userName copies whichever value was chosen.
                if (SignInPublic.IsEmail(TxtPhoneNumber.Text.Replace(" ", "")))
                {
                    register.email = TxtPhoneNumber.Text.Replace(" ", "");
                    register.accountType =2;
                    register.userName = register.email;
                }
                else if (SignInPublic.IsPhoneNumber(TxtPhoneNumber.Text.Replace(" ", "")))
                {
                    register.phone = TxtPhoneNumber.Text.Replace(" ", "");
                    register.accountType = 1;
                    register.userName = register.phone;
                }
                else
                {
                    helper.Public.Tipsshow(helper.language._Petca);
                    return;
                }
                // Read again at click time, although TxtVerificationCode_TextChanged already keeps
                // it in step.
                register.code = TxtVerificationCode.Text;
                WebClient http = new WebClient();
                // ServicePointManager settings are process-wide, so they also apply to later
                // requests made anywhere in the program.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; 
                http.Headers.Add("Accept-Language", SignInLanguageAdmin.LanguageMappingTable(SignInLanguageAdmin._DefaultLanguage));
                // Set before signing so that the signed timestamp and the posted timestamp are the
                // same value.
                register.timestamp = SignInPublic.GettimeStamp(DateTime.Now);
                // A SortedDictionary hands GetSignContent the parameters in key order, whatever
                // order reflection returns the fields in.
                IDictionary<string, string> sortedParams = new SortedDictionary<string, string>();
                foreach (FieldInfo f in register.GetType().GetFields())
                {
                    // A field named appKey, if the type has one, is signed under the name key with
                    // SignInStruct.appKey as its value.
                    if (f.Name == "appKey")
                    {
                        sortedParams.Add("key", SignInStruct.appKey);
                        continue;
                    }
                    // Every other public field is signed under its own name, signature included,
                    // with whatever value it holds at this point.
                    sortedParams.Add(f.Name, f.GetValue(register).ToString());

                }
                // Must be assigned before the form is built, because the loop below reads
                // signature along with the other fields.
                register.signature = SignInPublic.SHA(SignInPublic.GetSignContent(sortedParams));//签名算法
                NameValueCollection form = new NameValueCollection();
                // The posted form lists each public field by its own name and value; the key
                // substitution above applies only to the signed set.
                foreach (FieldInfo f in register.GetType().GetFields())
                {
                    form.Add(f.Name, f.GetValue(register).ToString());
                }
                // UploadValues sends the form URL-encoded and returns the raw response body, which
                // is decoded here as UTF-8.
                byte[] result = http.UploadValues(SignInPublic.GeturlRegister, "POST", form);
                string responseText = Encoding.UTF8.GetString(result);
                RegistrationReturn reply = JsonConvert.DeserializeObject<RegistrationReturn>(responseText);
                // The server's Reason is shown on success and failure alike; only a Success of
                // "true", in any letter case, closes the dialog.
                helper.Public.Tipsshow(reply.Reason);
                if (reply.Success.ToLower() == "true")
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                // When IShttp is false and the request itself failed, the flag is set and the
                // handler runs once more. The second run sees true, so it shows an error instead of
                // retrying again. Any other error, such as a reply that cannot be read, is shown at
                // once, so that the request is not sent again. The sender and e arguments are not
                // read, so null is passed.
                if (SignInPublic.IShttp || !(ex is WebException))
                {
                    // Known network-failure texts map to the localized network-status tip; any
                    // other message is shown as it is.
                    if ((ex.Message.Contains("unable to find the specified procedure") || ex.Message.Contains("The operation has timed out")) || ex.Message.Contains("未能解析此遠端名稱"))
                        helper.Public.Tipsshow(helper.language._NetStatusError);
                    else
                        helper.Public.Tipsshow(ex.Message);
                }
                else
                {
                    SignInPublic.IShttp = true;
                    BtnRegister_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Runs only while the button's Tag is "true". The designer sets it to "true", a successful
        /// send sets it to "false", and Timer restores it when the countdown ends.
        /// </summary>
        private void BtnGetVerificationCode_Click(object sender, EventArgs e)
        {
            if (BtnGetVerificationCode.Tag.ToString() == "true")
            {
                try
                {
                    string responseText = "";
                    // Spaces are stripped and email is tested before phone, the same order as in
                    // BtnRegister_Click.
                    if (SignInPublic.IsEmail(TxtPhoneNumber.Text.Replace(" ", "")))
                    {
                        verificationCodeEmail.email = TxtPhoneNumber.Text.Replace(" ", "");
                        WebClient http = new WebClient();
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        http.Headers.Add("Accept-Language", SignInLanguageAdmin.LanguageMappingTable(SignInLanguageAdmin._DefaultLanguage));
                        verificationCodeEmail.timestamp = SignInPublic.GettimeStamp(DateTime.Now);
                        IDictionary<string, string> sortedParams = new SortedDictionary<string, string>();
                        foreach (FieldInfo f in verificationCodeEmail.GetType().GetFields())
                        {
                            if (f.Name == "appKey")
                            {
                                sortedParams.Add("key", SignInStruct.appKey);
                                continue;
                            }
                            // The rename is made in both loops, so the signed set and the posted
                            // form use the same parameter name.
                            if (f.Name== "event_")
                            {
                                sortedParams.Add("event", f.GetValue(verificationCodeEmail).ToString());
                                continue;
                            }
                            sortedParams.Add(f.Name, f.GetValue(verificationCodeEmail).ToString());
                        }
                        verificationCodeEmail.signature = SignInPublic.SHA(SignInPublic.GetSignContent(sortedParams));//签名算法
                        NameValueCollection form = new NameValueCollection();
                        foreach (FieldInfo f in verificationCodeEmail.GetType().GetFields())
                        {
                            if (f.Name == "event_")
                                form.Add("event", f.GetValue(verificationCodeEmail).ToString());
                             else
                                form.Add(f.Name, f.GetValue(verificationCodeEmail).ToString());
                        }
                        // Both code requests post to the same URL as registration; they differ
                        // only in field values such as fun.
                        byte[] bResult = http.UploadValues(SignInPublic.GeturlRegister, "POST", form);
                        responseText = Encoding.UTF8.GetString(bResult);
                    }
                    else if (SignInPublic.IsPhoneNumber(TxtPhoneNumber.Text.Replace(" ", "")))
                    {
                        verificationCodePhone.phone = TxtPhoneNumber.Text.Replace(" ", "");
                        WebClient http = new WebClient();
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        http.Headers.Add("Accept-Language", SignInLanguageAdmin.LanguageMappingTable(SignInLanguageAdmin._DefaultLanguage));
                        verificationCodePhone.timestamp = SignInPublic.GettimeStamp(DateTime.Now);
                        IDictionary<string, string> sortedParams = new SortedDictionary<string, string>();
                        foreach (FieldInfo f in verificationCodePhone.GetType().GetFields())
                        {
                            if (f.Name == "appKey")
                            {
                                sortedParams.Add("key", SignInStruct.appKey);
                                continue;
                            }                           
                            sortedParams.Add( f.Name, f.GetValue(verificationCodePhone).ToString());

                        }
                        verificationCodePhone.signature = SignInPublic.SHA(SignInPublic.GetSignContent(sortedParams));//签名算法
                        NameValueCollection form = new NameValueCollection();
                        foreach (FieldInfo f in verificationCodePhone.GetType().GetFields())
                        {
                            form.Add(f.Name, f.GetValue(verificationCodePhone).ToString());
                        }
                        byte[] bResult = http.UploadValues(SignInPublic.GeturlRegister, "POST", form);
                        responseText = Encoding.UTF8.GetString(bResult);
                    }
                    else
                    {
                        helper.Public.Tipsshow(helper.language._Petca);
                        return;
                    }
                    RegistrationReturn reply = JsonConvert.DeserializeObject<RegistrationReturn>(responseText);
                    if (reply.Success.ToLower() == "true")
                    {
                        // The countdown runs on its own thread so that Sleep does not freeze the
                        // dialog.
                        // Tag is set here as well, so that a click queued behind this one sends no
                        // second code. A background thread does not keep the program running.
                        BtnGetVerificationCode.Tag = "false";
                        Thread thread = new Thread(new ParameterizedThreadStart(Timer)) { IsBackground = true };
                        thread.Start(60);
                    }
                    else
                    {
                        helper.Public.Tipsshow(reply.Reason);
                    }
                }
                catch (Exception ex)
                {
                    // The same one-retry rule as in BtnRegister_Click: the first WebException
                    // while IShttp is false sets the flag and calls this handler again with null
                    // arguments.
                    if (SignInPublic.IShttp || !(ex is WebException))
                    {
                        if ((ex.Message.Contains("unable to find the specified procedure") || ex.Message.Contains("The operation has timed out")) || ex.Message.Contains("未能解析此遠端名稱"))
                            helper.Public.Tipsshow(helper.language._NetStatusError);
                        else
                            helper.Public.Tipsshow(ex.Message);
                    }
                    else
                    {
                        SignInPublic.IShttp = true;
                        BtnGetVerificationCode_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// For time = 60, times is decremented before each update, so the button shows 59, 58, … 0
        /// one second apart, about 60 seconds in all. Updates go through Invoke when InvokeRequired
        /// is true, which it is on the thread started by BtnGetVerificationCode_Click.
        /// </summary>
        private void Timer(object time)
        {
            try
            {
                int times = (int)time;
                // Repeats the Tag change made before the thread was started.
                BtnGetVerificationCode.Tag = "false";
                while (times > 0)
                {
                    times--;
                    if (BtnGetVerificationCode.InvokeRequired)
                    {
                        // _RIS is a template whose "{0}" is replaced by the seconds left.
                        Action<string> actionDelegate = (x) => { BtnGetVerificationCode.Text = helper.language._RIS.Replace("{0}", x); };
                        BtnGetVerificationCode.Invoke(actionDelegate, times.ToString());
                    }
                    else
                    {
                        BtnGetVerificationCode.Text = helper.language._RIS.Replace("{0}", times.ToString());
                    }
                    System.Threading.Thread.Sleep(1000);

                }
                // After the countdown the label and the Tag "true" are restored together on the UI
                // thread, which lets the button send again.
                Action action = () =>
                {
                    BtnGetVerificationCode.Text = helper.language._SendVerificationCode;
                    BtnGetVerificationCode.Tag = "true";
                };
                this.Invoke(action);
            }
            catch (Exception ex)
            {
                // An exception here, such as one from Invoke after the dialog has closed, is
                // logged rather than left to end the program from a background thread.
                SimpleLog.Log(ex.Message);
            }
        }

        private void CmbAddressProvince_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void TxtVerificationCode_TextChanged(object sender, EventArgs e)
        {            
            // Keeps register.code equal to the box on every change, placeholder text included.
            register.code = TxtVerificationCode.Text;
        }

        private void TxtDuplicatepassword_TextChanged(object sender, EventArgs e)
        {
            // register.password follows the confirm box, not TxtPassword; BtnRegister_Click checks
            // its length and then that both boxes match.
            register.password = TxtDuplicatepassword.Text;
        }

        private void CloseWindow_MouseEnter(object sender, EventArgs e)
        {
            // MouseEnter switches the image as soon as the pointer arrives; the button handlers
            // below use MouseHover, which fires only after the pointer rests.
            CloseWindow.BackgroundImage = Administration.Properties.Resources.SignIn_Close_s;
        }

        private void CloseWindow_MouseLeave(object sender, EventArgs e)
        {
            CloseWindow.BackgroundImage = Administration.Properties.Resources.SignIn_Close_n;
        }

        /// <summary>
        /// A Tag of "false" marks a box that shows its placeholder, so entering clears it, while a
        /// box with real input keeps its text. ForeColor is set to Black just before the password
        /// check, so both password boxes always get '*' on entry.
        /// </summary>
        private void Txt_Enter(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (!Convert.ToBoolean(box.Tag.ToString()))
            {
                box.Text = "";
            }
            box.ForeColor = Color.Black;
            if (box.Name == "TxtPassword" || box.Name == "TxtDuplicatepassword")
            {
                if (box.ForeColor == Color.Black)
                    box.PasswordChar = '*';
                else
                    box.PasswordChar = '\0';
            }
        }

        /// <summary>
        /// An emptied box gets its placeholder back in LightGray with Tag "false", and any other
        /// text sets Tag "true". The password boxes mask only black text, so a restored placeholder
        /// is shown in plain characters.
        /// </summary>
        private void Txt_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (box.Text == "")
            {
                switch (box.Name)
                {
                    case "TxtPhoneNumber":
                        box.Text = helper.language._Account;
                        break;
                    case "TxtVerificationCode":
                        box.Text = helper.language._IdentifyingCode;
                        break;
                    case "TxtPassword":
                        box.Text = helper.language._Password;
                        break;
                    case "TxtDuplicatepassword":
                        box.Text = helper.language._ConfirmPassword;
                        break;
                    default:
                        break;
                }
                box.ForeColor = Color.LightGray;
                box.Tag = "false";
            }
            else
            {
                box.Tag = "true";
            }
            if (box.Name == "TxtPassword" || box.Name == "TxtDuplicatepassword")
            {
                if (box.ForeColor == Color.Black)
                    box.PasswordChar = '*';
                else
                    box.PasswordChar = '\0';
            }
        }
        private void BtnRegister_MouseHover(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Administration.Properties.Resources.RounBack1_s;
        }

        private void BtnRegister_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Administration.Properties.Resources.RounBack1_n;
        }

        private void BtnGetVerificationCode_MouseHover(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Administration.Properties.Resources.RounBack_s;
        }

        private void BtnGetVerificationCode_MouseLeave(object sender, EventArgs e)
        {       
            ((Button)sender).BackgroundImage = Administration.Properties.Resources.RounBack;
        }


        /// <summary>
        /// Called after Init, so the placeholder texts Init set are already in place when
        /// RefreshFormLanguage runs.
        /// </summary>
        private void ChangeLang()
        {
            helper.Localization.RefreshFormLanguage(this);
        }
    }
}
