namespace Administration.Controls
{
    partial class PrinterManagement_Single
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
            this.BtnViewDriverPreferences = new System.Windows.Forms.Button();
            this.BtnLookPrintJob = new System.Windows.Forms.Button();
            this.BtnPrintTestPage = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.TxtModel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnViewDriverPreferences
            // 
            this.BtnViewDriverPreferences.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnViewDriverPreferences.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnViewDriverPreferences.ForeColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnViewDriverPreferences.Location = new System.Drawing.Point(497, 13);
            this.BtnViewDriverPreferences.Name = "BtnViewDriverPreferences";
            this.BtnViewDriverPreferences.Size = new System.Drawing.Size(100, 25);
            this.BtnViewDriverPreferences.TabIndex = 10;
            this.BtnViewDriverPreferences.Text = "";
            this.BtnViewDriverPreferences.UseVisualStyleBackColor = true;
            this.BtnViewDriverPreferences.Visible = false;
            this.BtnViewDriverPreferences.Click += new System.EventHandler(this.ViewDriverPreferences);
            // 
            // BtnLookPrintJob
            // 
            this.BtnLookPrintJob.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnLookPrintJob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLookPrintJob.ForeColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnLookPrintJob.Location = new System.Drawing.Point(488, 13);
            this.BtnLookPrintJob.Name = "BtnLookPrintJob";
            this.BtnLookPrintJob.Size = new System.Drawing.Size(100, 25);
            this.BtnLookPrintJob.TabIndex = 8;
            this.BtnLookPrintJob.Text = "";
            this.BtnLookPrintJob.UseVisualStyleBackColor = true;
            this.BtnLookPrintJob.Click += new System.EventHandler(this.BtnLookPrintJob_Click);
            // 
            // BtnPrintTestPage
            // 
            this.BtnPrintTestPage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnPrintTestPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPrintTestPage.ForeColor = System.Drawing.Color.FromArgb(49, 98, 254);
            this.BtnPrintTestPage.Location = new System.Drawing.Point(299, 13);
            this.BtnPrintTestPage.Name = "BtnPrintTestPage";
            this.BtnPrintTestPage.Size = new System.Drawing.Size(100, 25);
            this.BtnPrintTestPage.TabIndex = 7;
            this.BtnPrintTestPage.Text = "";
            this.BtnPrintTestPage.UseVisualStyleBackColor = true;
            this.BtnPrintTestPage.Click += new System.EventHandler(this.PrintTestPage);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 49);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(690, 1);
            this.panel3.TabIndex = 6;
            // 
            // TxtModel
            // 
            this.TxtModel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.TxtModel.Location = new System.Drawing.Point(10, 0);
            this.TxtModel.Name = "TxtModel";
            this.TxtModel.Size = new System.Drawing.Size(200, 50);
            this.TxtModel.TabIndex = 1;
            this.TxtModel.Text = "";
            this.TxtModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PrinterManagement_Single
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.BtnViewDriverPreferences);
            this.Controls.Add(this.BtnLookPrintJob);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.BtnPrintTestPage);
            this.Controls.Add(this.TxtModel);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PrinterManagement_Single";
            this.Size = new System.Drawing.Size(690, 50);
            this.Load += new System.EventHandler(this.PrinterManagement_Single_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button BtnViewDriverPreferences;
        private System.Windows.Forms.Button BtnLookPrintJob;
        private System.Windows.Forms.Button BtnPrintTestPage;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label TxtModel;
    }
}
