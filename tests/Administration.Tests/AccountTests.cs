using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Administration.Forms;
using Administration.Forms.Popup;
using Administration.helper;
using NorviTra.SignIn;
using SignIn.Forms;
using Xunit;
using language = Administration.helper.language;

namespace Administration.Tests
{
    [Collection("vendor server")]
    public class AccountTests : IDisposable
    {
        private readonly VendorServer server;
        private readonly string home = Directory.GetCurrentDirectory();

        public AccountTests(VendorServer server)
        {
            this.server = server;
            string dir = Path.Combine(Path.GetTempPath(), "account-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Registration"), Path.Combine(dir, "Registration"));
            Directory.SetCurrentDirectory(dir);
            SignInPublic.urlRegister = SignInPublic.urlRegisterHttp = VendorServer.Url + "/interface/Sample";
            SignInPublic.IShttp = false;
            SignInStruct.appId = "10001";
            SignInLanguageAdmin._DefaultLanguage = "zh-chs";
            language._RIS = "Resend in {0}s";
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(home);
        }

        /// <summary>
        /// Fills the account box, sends a code and checks the countdown; returns the code sent.
        /// </summary>
        private string SendCode(Form form, string account)
        {
            Ui.Find<TextBox>(form, "TxtPhoneNumber").Text = account;
            Button send = Ui.Find<Button>(form, "BtnGetVerificationCode");
            Assert.Empty(Ui.AnswerPopups(() => send.PerformClick()));
            Assert.True(Ui.WaitFor(() => Regex.IsMatch(send.Text, @"^Resend in \d+s$")), send.Text);
            return server.Code(account);
        }

        private static void EnterPasswords(Form form, string password)
        {
            Ui.Find<TextBox>(form, "TxtPassword").Text = password;
            Ui.Find<TextBox>(form, "TxtDuplicatepassword").Text = password;
        }

        /// <summary>
        /// Registers a new phone number through the register dialog; returns it.
        /// </summary>
        private string Register(string password)
        {
            string phone = "138" + new Random().Next(10000000, 99999999);
            using (FormRegister register = new FormRegister())
            {
                register.Show();
                Ui.Find<TextBox>(register, "TxtVerificationCode").Text = SendCode(register, phone);
                EnterPasswords(register, password);
                Assert.Equal(new[] { "Registered" }, Ui.AnswerPopups(() => Ui.Find<Button>(register, "BtnRegister").PerformClick()));
            }
            return phone;
        }

        [Fact]
        public void RegisterLogInSignInAgainAutomaticallyAndResetThePassword()
        {
            string phone = Register("secret12");

            Assert.Equal(DialogResult.OK, FormLogInTests.LogIn(phone, "secret12", out _));
            Assert.True(SignInLogIn.AutoSignin(Struct.appKey, "10001"));
            Assert.Equal(phone, SignInPublic.userName);

            FormResetPassword reset = new FormResetPassword();
            reset.Show();
            string code = SendCode(reset, phone);
            EnterPasswords(reset, "newpass34");
            Ui.Find<TextBox>(reset, "TxtVerificationCode").Text = code;
            Assert.Equal(new[] { "The password has been reset" }, Ui.AnswerPopups(() => Ui.Find<Button>(reset, "BtnSure").PerformClick()));

            Assert.False(SignInLogIn.AutoSignin(Struct.appKey, "10001"));
            Assert.Equal(DialogResult.OK, FormLogInTests.LogIn(phone, "newpass34", out _));
        }

        [Fact]
        public void LoggingOutHidesTheMainWindowUntilSignedInAgainAndClosesItWhenTheSignInIsClosed()
        {
            string phone = Register("secret12");
            Program.DriverServerUrl = VendorServer.Url + "/driver/";
            Program.AppId = "10001";
            using (FormMain main = new FormMain())
            {
                main.Show();
                foreach (bool signIn in new[] { true, false })
                {
                    bool hidden = false;
                    void SignIn(FormLogIn dialog)
                    {
                        hidden = !main.Visible;
                        if (signIn)
                        {
                            Ui.Find<TextBox>(dialog, "TxtPhoneNumber").Text = phone;
                            Ui.Find<TextBox>(dialog, "TxtPassword").Text = "secret12";
                            Ui.Find<Button>(dialog, "BtnLogIn").PerformClick();
                        }
                        // Closed when not signed in, so that a failed sign-in fails the test instead of waiting.
                        if (dialog.DialogResult != DialogResult.OK) dialog.Close();
                    }
                    Ui.Answer<FormOptionList>(
                        () => Ui.Answer<FormLogIn>(() => Assert.Empty(Ui.AnswerPopups(() => Ui.Find<Button>(main, "btnOptions").PerformClick())), SignIn),
                        options => Ui.Find<Button>(options, "btnLogOut").PerformClick());
                    Assert.True(hidden);
                    Assert.Equal(signIn, main.Visible);
                }
                Assert.True(main.IsDisposed);
            }
        }

        [Fact]
        public void RegisteringWithAWrongCodeFails()
        {
            string mail = "user" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            using (FormRegister register = new FormRegister())
            {
                register.Show();
                string code = SendCode(register, mail);
                Ui.Find<TextBox>(register, "TxtVerificationCode").Text = code == "000000" ? "111111" : "000000";
                EnterPasswords(register, "secret12");
                Assert.Equal(new[] { "The verification code is wrong" }, Ui.AnswerPopups(() => Ui.Find<Button>(register, "BtnRegister").PerformClick()));
            }
            Assert.NotEqual(DialogResult.OK, FormLogInTests.LogIn(mail, "secret12", out _));
        }
    }
}
