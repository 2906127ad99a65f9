namespace Administration.Controls
{
    partial class PrinterManagement_Download
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BtnInstall = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.TxtModel = new System.Windows.Forms.Label();
            this.TxtSN = new System.Windows.Forms.Label();
            this.TxtState = new System.Windows.Forms.Label();
            this.TxtVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnInstall
            // 
            this.BtnInstall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnInstall.ForeColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnInstall.Location = new System.Drawing.Point(594, 13);
            this.BtnInstall.Name = "BtnInstall";
            this.BtnInstall.Size = new System.Drawing.Size(80, 25);
            this.BtnInstall.TabIndex = 10;
            this.BtnInstall.Tag = "True";
            this.BtnInstall.Text = "";
            this.BtnInstall.UseVisualStyleBackColor = true;
            this.BtnInstall.Click += new System.EventHandler(this.BtnInstall_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 49);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(714, 1);
            this.panel3.TabIndex = 6;
            // 
            // TxtModel
            // 
            this.TxtModel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.TxtModel.Location = new System.Drawing.Point(10, 0);
            this.TxtModel.Name = "TxtModel";
            this.TxtModel.Size = new System.Drawing.Size(150, 50);
            this.TxtModel.TabIndex = 1;
            this.TxtModel.Text = "";
            this.TxtModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtSN
            // 
            this.TxtSN.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.TxtSN.Location = new System.Drawing.Point(417, 0);
            this.TxtSN.Name = "TxtSN";
            this.TxtSN.Size = new System.Drawing.Size(160, 48);
            this.TxtSN.TabIndex = 11;
            this.TxtSN.Text = "";
            this.TxtSN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtState
            // 
            this.TxtState.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.TxtState.Location = new System.Drawing.Point(181, 0);
            this.TxtState.Name = "TxtState";
            this.TxtState.Size = new System.Drawing.Size(88, 48);
            this.TxtState.TabIndex = 14;
            this.TxtState.Text = "";
            this.TxtState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtVersion
            // 
            this.TxtVersion.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.TxtVersion.Location = new System.Drawing.Point(275, 0);
            this.TxtVersion.Name = "TxtVersion";
            this.TxtVersion.Size = new System.Drawing.Size(140, 48);
            this.TxtVersion.TabIndex = 15;
            this.TxtVersion.Text = "";
            this.TxtVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PrinterManagement_Download
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.TxtVersion);
            this.Controls.Add(this.TxtState);
            this.Controls.Add(this.TxtSN);
            this.Controls.Add(this.BtnInstall);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.TxtModel);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PrinterManagement_Download";
            this.Size = new System.Drawing.Size(714, 50);
            this.Load += new System.EventHandler(this.PrinterManagement_Download_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button BtnInstall;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label TxtModel;
        private System.Windows.Forms.Label TxtSN;
        private System.Windows.Forms.Label TxtState;
        private System.Windows.Forms.Label TxtVersion;
    }
}
