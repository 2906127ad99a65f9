/*
 * Shows a borderless confirm-or-cancel popup and reports the choice through DialogResult: Confirm
 * sets OK, Cancel sets No, and the title-bar close panel closes without setting either. Pressing
 * the mouse on the title strip moves the window through a Win32 system move command. Both
 * constructors build the controls and then localize the form; the prompt constructor assigns the
 * label text after localization.
 */
using Administration.helper;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Administration.Forms
{
    public partial class FormPopup : Form
    {
        public FormPopup()
        {
            InitializeComponent();
            // Only this parameterless constructor hides the popup from the taskbar.
            ShowInTaskbar = false;
            ChangeLang();
        }

        public FormPopup(string PromptInformation)
        {
            InitializeComponent();
            // An empty prompt closes the popup as soon as it loads: closing it here, before it has
            // a window, would dispose it, and showing it would then throw.
            if (PromptInformation == "")
            {
                this.Load += (s, e) => this.Close();
            }
            ChangeLang();

            this.text.Text = PromptInformation;

        }

        public const int WM_SYSCOMMAND = 0x0112;

        public const int SC_MOVE = 0xF010;

        public const int HTCAPTION = 0x0002;

        [DllImportAttribute("user32.dll")]

        public static extern bool ReleaseCapture();

        [DllImportAttribute("user32.dll")]

        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        private void CloseWindow_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DragZone_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();

            // 0xF010 + 0x0002 = 0xF012 asks Windows to start a move as if the caption were
            // dragged; the preceding ReleaseCapture frees the mouse from the title panel first.
            SendMessage(Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void Determine_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Cancel returns No, not DialogResult.Cancel, so callers can tell it apart from other
            // ways of closing.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void Button_MouseHover(object sender, EventArgs e)
        {
            var button = (Button)sender;
            // Shared by both buttons, so sender must be a Button; Button_MouseLeave restores the
            // designer's image.
            button.BackgroundImage = Administration.Properties.Resources.RounBack_s;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            var button = (Button)sender;
            button.BackgroundImage = Administration.Properties.Resources.RounBack;
        }

        /// <summary>
        /// 转换语言
        /// </summary>
        private void ChangeLang()
        {
            Localization.RefreshFormLanguage(this);
        }
    }
}
