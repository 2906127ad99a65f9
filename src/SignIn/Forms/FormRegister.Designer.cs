namespace SignIn.Forms
{
    partial class FormRegister
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegister));
            this.BtnRegister = new System.Windows.Forms.Button();
            this.BtnReturn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CloseWindow = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.TxtDuplicatepassword = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.TxtPassword = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.BtnGetVerificationCode = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.TxtVerificationCode = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.TxtPhoneNumber = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnRegister
            // 
            this.BtnRegister.BackColor = System.Drawing.Color.White;
            this.BtnRegister.BackgroundImage = Administration.Properties.Resources.RounBack1_n;
            resources.ApplyResources(this.BtnRegister, "BtnRegister");
            this.BtnRegister.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnRegister.FlatAppearance.BorderSize = 0;
            this.BtnRegister.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.BtnRegister.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.BtnRegister.ForeColor = System.Drawing.Color.White;
            this.BtnRegister.Name = "BtnRegister";
            this.BtnRegister.UseVisualStyleBackColor = false;
            this.BtnRegister.Click += new System.EventHandler(this.BtnRegister_Click);
            this.BtnRegister.MouseLeave += new System.EventHandler(this.BtnRegister_MouseLeave);
            this.BtnRegister.MouseHover += new System.EventHandler(this.BtnRegister_MouseHover);
            // 
            // BtnReturn
            // 
            this.BtnReturn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnReturn.FlatAppearance.BorderSize = 0;
            this.BtnReturn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.BtnReturn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.BtnReturn, "BtnReturn");
            this.BtnReturn.Name = "BtnReturn";
            this.BtnReturn.UseVisualStyleBackColor = true;
            this.BtnReturn.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.CloseWindow);
            this.panel1.Controls.Add(this.panel12);
            this.panel1.Controls.Add(this.BtnRegister);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.BtnReturn);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // CloseWindow
            // 
            this.CloseWindow.BackgroundImage = Administration.Properties.Resources.SignIn_Close_n;
            resources.ApplyResources(this.CloseWindow, "CloseWindow");
            this.CloseWindow.Name = "CloseWindow";
            this.CloseWindow.Click += new System.EventHandler(this.CloseWindow_Click);
            this.CloseWindow.MouseEnter += new System.EventHandler(this.CloseWindow_MouseEnter);
            this.CloseWindow.MouseLeave += new System.EventHandler(this.CloseWindow_MouseLeave);
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = Administration.Properties.Resources.SignIn_ComBg;
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Controls.Add(this.TxtDuplicatepassword);
            this.panel12.Controls.Add(this.panel4);
            this.panel12.Name = "panel12";
            // 
            // TxtDuplicatepassword
            // 
            this.TxtDuplicatepassword.BackColor = System.Drawing.Color.White;
            this.TxtDuplicatepassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TxtDuplicatepassword, "TxtDuplicatepassword");
            this.TxtDuplicatepassword.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.TxtDuplicatepassword.Name = "TxtDuplicatepassword";
            this.TxtDuplicatepassword.TextChanged += new System.EventHandler(this.TxtDuplicatepassword_TextChanged);
            this.TxtDuplicatepassword.Enter += new System.EventHandler(this.Txt_Enter);
            this.TxtDuplicatepassword.Leave += new System.EventHandler(this.Txt_Leave);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Administration.Properties.Resources.SignIn_Password;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = Administration.Properties.Resources.SignIn_ComBg;
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Controls.Add(this.TxtPassword);
            this.panel10.Controls.Add(this.panel2);
            this.panel10.Name = "panel10";
            // 
            // TxtPassword
            // 
            this.TxtPassword.BackColor = System.Drawing.Color.White;
            this.TxtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TxtPassword, "TxtPassword");
            this.TxtPassword.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.TxtPassword.Name = "TxtPassword";
            this.TxtPassword.Enter += new System.EventHandler(this.Txt_Enter);
            this.TxtPassword.Leave += new System.EventHandler(this.Txt_Leave);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Administration.Properties.Resources.SignIn_Password;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = Administration.Properties.Resources.SignIn_ComBg;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.BtnGetVerificationCode);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.TxtVerificationCode);
            this.panel6.Name = "panel6";
            // 
            // BtnGetVerificationCode
            // 
            this.BtnGetVerificationCode.BackgroundImage = Administration.Properties.Resources.RounBack;
            resources.ApplyResources(this.BtnGetVerificationCode, "BtnGetVerificationCode");
            this.BtnGetVerificationCode.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnGetVerificationCode.FlatAppearance.BorderSize = 0;
            this.BtnGetVerificationCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.BtnGetVerificationCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.BtnGetVerificationCode.ForeColor = System.Drawing.Color.White;
            this.BtnGetVerificationCode.Name = "BtnGetVerificationCode";
            this.BtnGetVerificationCode.Tag = "true";
            this.BtnGetVerificationCode.UseVisualStyleBackColor = true;
            this.BtnGetVerificationCode.Click += new System.EventHandler(this.BtnGetVerificationCode_Click);
            this.BtnGetVerificationCode.MouseLeave += new System.EventHandler(this.BtnGetVerificationCode_MouseLeave);
            this.BtnGetVerificationCode.MouseHover += new System.EventHandler(this.BtnGetVerificationCode_MouseHover);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = Administration.Properties.Resources.SignIn_VerificationCode;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // TxtVerificationCode
            // 
            this.TxtVerificationCode.BackColor = System.Drawing.Color.White;
            this.TxtVerificationCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TxtVerificationCode, "TxtVerificationCode");
            this.TxtVerificationCode.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.TxtVerificationCode.Name = "TxtVerificationCode";
            this.TxtVerificationCode.TextChanged += new System.EventHandler(this.TxtVerificationCode_TextChanged);
            this.TxtVerificationCode.Enter += new System.EventHandler(this.Txt_Enter);
            this.TxtVerificationCode.Leave += new System.EventHandler(this.Txt_Leave);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Administration.Properties.Resources.SignIn_ComBg;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.TxtPhoneNumber);
            this.panel3.Name = "panel3";
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = Administration.Properties.Resources.SignIn_Phone;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // TxtPhoneNumber
            // 
            this.TxtPhoneNumber.BackColor = System.Drawing.Color.White;
            this.TxtPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TxtPhoneNumber, "TxtPhoneNumber");
            this.TxtPhoneNumber.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.TxtPhoneNumber.Name = "TxtPhoneNumber";
            this.TxtPhoneNumber.Enter += new System.EventHandler(this.Txt_Enter);
            this.TxtPhoneNumber.Leave += new System.EventHandler(this.Txt_Leave);
            // 
            // FormRegister
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormRegister";
            this.panel1.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel CloseWindow;
        private System.Windows.Forms.Button BtnGetVerificationCode;
        private System.Windows.Forms.TextBox TxtPassword;
        private System.Windows.Forms.TextBox TxtPhoneNumber;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BtnRegister;
        private System.Windows.Forms.TextBox TxtDuplicatepassword;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button BtnReturn;
        private System.Windows.Forms.TextBox TxtVerificationCode;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
    }
}
