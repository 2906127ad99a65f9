namespace SignIn.Forms
{
    partial class FormLogIn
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.CloseWindow = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.TxtPhoneNumber = new System.Windows.Forms.TextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TxtPassword = new System.Windows.Forms.TextBox();
            this.BtnLogIn = new System.Windows.Forms.Button();
            this.BtnRegister = new System.Windows.Forms.Button();
            this.BtnForgetPassword = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.CloseWindow);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.BtnLogIn);
            this.panel1.Controls.Add(this.BtnRegister);
            this.panel1.Controls.Add(this.BtnForgetPassword);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(358, 338);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F);
            this.label1.Location = new System.Drawing.Point(39, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sign in";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CloseWindow
            // 
            this.CloseWindow.BackgroundImage = Administration.Properties.Resources.SignIn_Close_n;
            this.CloseWindow.Location = new System.Drawing.Point(326, 8);
            this.CloseWindow.Name = "CloseWindow";
            this.CloseWindow.Size = new System.Drawing.Size(24, 24);
            this.CloseWindow.TabIndex = 1;
            this.CloseWindow.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Administration.Properties.Resources.SignIn_ComBg;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.TxtPhoneNumber);
            this.panel3.Location = new System.Drawing.Point(39, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(280, 40);
            this.panel3.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = Administration.Properties.Resources.SignIn_Phone;
            this.panel5.Location = new System.Drawing.Point(8, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(24, 24);
            this.panel5.TabIndex = 0;
            // 
            // TxtPhoneNumber
            // 
            this.TxtPhoneNumber.BackColor = System.Drawing.Color.White;
            this.TxtPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtPhoneNumber.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.TxtPhoneNumber.Location = new System.Drawing.Point(40, 10);
            this.TxtPhoneNumber.Name = "TxtPhoneNumber";
            this.TxtPhoneNumber.Size = new System.Drawing.Size(230, 20);
            this.TxtPhoneNumber.TabIndex = 1;
            this.TxtPhoneNumber.Enter += new System.EventHandler(this.Txt_Enter);
            this.TxtPhoneNumber.Leave += new System.EventHandler(this.Txt_Leave);
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = Administration.Properties.Resources.SignIn_ComBg;
            this.panel10.Controls.Add(this.panel2);
            this.panel10.Controls.Add(this.TxtPassword);
            this.panel10.Location = new System.Drawing.Point(39, 140);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(280, 40);
            this.panel10.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Administration.Properties.Resources.SignIn_Password;
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(24, 24);
            this.panel2.TabIndex = 0;
            // 
            // TxtPassword
            // 
            this.TxtPassword.BackColor = System.Drawing.Color.White;
            this.TxtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtPassword.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.TxtPassword.Location = new System.Drawing.Point(40, 10);
            this.TxtPassword.Name = "TxtPassword";
            this.TxtPassword.Size = new System.Drawing.Size(230, 20);
            this.TxtPassword.TabIndex = 1;
            this.TxtPassword.Enter += new System.EventHandler(this.Txt_Enter);
            this.TxtPassword.Leave += new System.EventHandler(this.Txt_Leave);
            // 
            // BtnLogIn
            // 
            this.BtnLogIn.BackColor = System.Drawing.Color.White;
            this.BtnLogIn.BackgroundImage = Administration.Properties.Resources.RounBack1_n;
            this.BtnLogIn.FlatAppearance.BorderSize = 0;
            this.BtnLogIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLogIn.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.BtnLogIn.ForeColor = System.Drawing.Color.White;
            this.BtnLogIn.Location = new System.Drawing.Point(39, 210);
            this.BtnLogIn.Name = "BtnLogIn";
            this.BtnLogIn.Size = new System.Drawing.Size(280, 40);
            this.BtnLogIn.TabIndex = 4;
            this.BtnLogIn.Text = "Sign in";
            this.BtnLogIn.UseVisualStyleBackColor = false;
            this.BtnLogIn.Click += new System.EventHandler(this.BtnLogIn_Click);
            // 
            // BtnRegister
            // 
            this.BtnRegister.FlatAppearance.BorderSize = 0;
            this.BtnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRegister.ForeColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnRegister.Location = new System.Drawing.Point(39, 270);
            this.BtnRegister.Name = "BtnRegister";
            this.BtnRegister.Size = new System.Drawing.Size(130, 28);
            this.BtnRegister.TabIndex = 5;
            this.BtnRegister.Text = "Register";
            this.BtnRegister.UseVisualStyleBackColor = true;
            this.BtnRegister.Click += new System.EventHandler(this.BtnRegister_Click);
            // 
            // BtnForgetPassword
            // 
            this.BtnForgetPassword.FlatAppearance.BorderSize = 0;
            this.BtnForgetPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnForgetPassword.ForeColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnForgetPassword.Location = new System.Drawing.Point(189, 270);
            this.BtnForgetPassword.Name = "BtnForgetPassword";
            this.BtnForgetPassword.Size = new System.Drawing.Size(130, 28);
            this.BtnForgetPassword.TabIndex = 6;
            this.BtnForgetPassword.Text = "Forgot password";
            this.BtnForgetPassword.UseVisualStyleBackColor = true;
            this.BtnForgetPassword.Click += new System.EventHandler(this.BtnForgetPassword_Click);
            // 
            // FormLogIn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ClientSize = new System.Drawing.Size(360, 340);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLogIn";
            this.Text = "Sign in";
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel CloseWindow;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox TxtPhoneNumber;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox TxtPassword;
        private System.Windows.Forms.Button BtnLogIn;
        private System.Windows.Forms.Button BtnRegister;
        private System.Windows.Forms.Button BtnForgetPassword;
    }
}
