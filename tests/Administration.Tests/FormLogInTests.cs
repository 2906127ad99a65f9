using System;
using System.IO;
using System.Windows.Forms;
using language = Administration.helper.language;
using NorviTra.SignIn;
using SignIn.Forms;
using Xunit;

namespace Administration.Tests
{
    public class FormLogInTests : IDisposable
    {
        private readonly string home = Directory.GetCurrentDirectory();

        public FormLogInTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "login-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Registration"), "<Registration><IsEmail>False</IsEmail><Account></Account><Password></Password></Registration>");
            Directory.SetCurrentDirectory(dir);
            SignInLanguageAdmin._DefaultLanguage = "zh-chs";
            language._Account = "Not a valid e-mail or phone number";
            language._PasswordsDiffer = "Check the account and password";
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(home);
        }

        /// <summary>
        /// Fills the sign-in dialog and clicks its login button; returns how it closed.
        /// </summary>
        internal static DialogResult LogIn(string account, string password, out System.Collections.Generic.List<string> popups)
        {
            using (FormLogIn form = new FormLogIn())
            {
                form.Show();
                Ui.Find<TextBox>(form, "TxtPhoneNumber").Text = account;
                Ui.Find<TextBox>(form, "TxtPassword").Text = password;
                popups = Ui.AnswerPopups(() => Ui.Find<Button>(form, "BtnLogIn").PerformClick());
                return form.DialogResult;
            }
        }

        [Fact]
        public void AnAccountThatIsNeitherEmailNorPhoneIsRefusedBeforeAnythingIsSaved()
        {
            LogIn("someone", "secret12", out var popups);

            Assert.Equal(new[] { language._Account }, popups);
            Assert.Equal("", SignInLanguageAdmin.Read("Registration", "Account", ""));
        }

        [Fact]
        public void AFailedLoginKeepsTheAccountButClearsTheSignedInFlag()
        {
            SignInPublic.urlRegister = SignInPublic.urlRegisterHttp = "http://127.0.0.1:9/interface/Sample";

            DialogResult result = LogIn("someone@example.com", "secret12", out var popups);

            Assert.NotEqual(DialogResult.OK, result);
            Assert.Equal(new[] { language._PasswordsDiffer }, popups);
            Assert.Equal("False", SignInLanguageAdmin.Read("Registration", "IsEmail", ""));
            Assert.Equal("someone@example.com", SignInLanguageAdmin.Read("Registration", "Account", ""));
        }
    }
}
