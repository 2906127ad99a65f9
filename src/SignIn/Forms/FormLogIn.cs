using NorviTra.SignIn;
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using helper = Administration.helper;

namespace SignIn.Forms
{
    /// <summary>
    /// 登录：保存账户后由 SignInLogIn.AutoSignin 发送登录请求。
    /// </summary>
    public partial class FormLogIn : Form
    {
        /// <summary>
        /// The settings file that SignInLogIn.AutoSignin reads, in the current directory.
        /// </summary>
        private const string Registration = "Registration";

        public FormLogIn()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SignInLanguageAdmin._DefaultLanguage);

            InitializeComponent();
            ShowInTaskbar = false;
            TxtPhoneNumber.Text = helper.language._Account;
            TxtPassword.Text = helper.language._Password;
            TxtPhoneNumber.ForeColor = TxtPassword.ForeColor = Color.LightGray;
            TxtPhoneNumber.Tag = TxtPassword.Tag = "false";
            ChangeLang();
        }

        private void BtnLogIn_Click(object sender, EventArgs e)
        {
            string account = TxtPhoneNumber.Text.Replace(" ", "");
            if (!SignInPublic.IsEmail(account) && !SignInPublic.IsPhoneNumber(account))
            {
                helper.Public.Tipsshow(helper.language._Account);
                return;
            }
            SignInLanguageAdmin.updateinfo(Registration, "IsEmail", "", "True");
            SignInLanguageAdmin.updateinfo(Registration, "Account", "", account);
            SignInLanguageAdmin.updateinfo(Registration, "Password", "", TxtPassword.Text);
            if (SignInLogIn.AutoSignin(SignInStruct.appKey, SignInStruct.appId))
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            SignInLanguageAdmin.updateinfo(Registration, "IsEmail", "", "False");
            helper.Public.Tipsshow(helper.language._PasswordsDiffer);
        }

        private void BtnRegister_Click(object sender, EventArgs e)
        {
            using (FormRegister f = new FormRegister())
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
            }
        }

        private void BtnForgetPassword_Click(object sender, EventArgs e)
        {
            using (FormResetPassword f = new FormResetPassword())
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
            }
        }

        private void CloseWindow_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Tag "false" marks a box that shows its placeholder, as in FormRegister.
        /// </summary>
        private void Txt_Enter(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (!Convert.ToBoolean(box.Tag.ToString()))
            {
                box.Text = "";
            }
            box.ForeColor = Color.Black;
            if (box == TxtPassword)
                box.PasswordChar = '*';
        }

        private void Txt_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            box.Tag = box.Text == "" ? "false" : "true";
            if (box.Text != "")
                return;
            box.Text = box == TxtPassword ? helper.language._Password : helper.language._Account;
            box.ForeColor = Color.LightGray;
            box.PasswordChar = '\0';
        }

        private void ChangeLang()
        {
            helper.Localization.RefreshFormLanguage(this);
        }
    }
}
