namespace Administration.Controls
{
    partial class DriverInstallation_WasInstalled
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnRenew = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.TxtModel = new System.Windows.Forms.Label();
            this.TxtState = new System.Windows.Forms.Label();
            this.TxtVersion = new System.Windows.Forms.Label();
            this.TxtDescription = new System.Windows.Forms.Label();
            this.BtnUnload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BtnRenew
            // 
            this.BtnRenew.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(98)))), ((int)(((byte)(254)))));
            this.BtnRenew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRenew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(98)))), ((int)(((byte)(254)))));
            this.BtnRenew.Location = new System.Drawing.Point(568, 13);
            this.BtnRenew.Name = "BtnRenew";
            this.BtnRenew.Size = new System.Drawing.Size(60, 25);
            this.BtnRenew.TabIndex = 10;
            this.BtnRenew.Tag = "True";
            this.BtnRenew.Text = "升级";
            this.BtnRenew.UseVisualStyleBackColor = true;
            this.BtnRenew.Click += new System.EventHandler(this.BtnInstall_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 49);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(714, 1);
            this.panel3.TabIndex = 6;
            // 
            // TxtModel
            // 
            this.TxtModel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtModel.Location = new System.Drawing.Point(10, 0);
            this.TxtModel.Name = "TxtModel";
            this.TxtModel.Size = new System.Drawing.Size(150, 50);
            this.TxtModel.TabIndex = 1;
            this.TxtModel.Text = "型号";
            this.TxtModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtState
            // 
            this.TxtState.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtState.Location = new System.Drawing.Point(181, 0);
            this.TxtState.Name = "TxtState";
            this.TxtState.Size = new System.Drawing.Size(90, 48);
            this.TxtState.TabIndex = 13;
            this.TxtState.Text = "状态";
            this.TxtState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtVersion
            // 
            this.TxtVersion.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtVersion.Location = new System.Drawing.Point(277, 14);
            this.TxtVersion.Name = "TxtVersion";
            this.TxtVersion.Size = new System.Drawing.Size(140, 23);
            this.TxtVersion.TabIndex = 14;
            this.TxtVersion.Text = "版本";
            this.TxtVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtDescription
            // 
            this.TxtDescription.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtDescription.Location = new System.Drawing.Point(417, 0);
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Size = new System.Drawing.Size(150, 48);
            this.TxtDescription.TabIndex = 15;
            this.TxtDescription.Text = "驱动包大小";
            this.TxtDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnUnload
            // 
            this.BtnUnload.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(98)))), ((int)(((byte)(254)))));
            this.BtnUnload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnUnload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(98)))), ((int)(((byte)(254)))));
            this.BtnUnload.Location = new System.Drawing.Point(638, 13);
            this.BtnUnload.Name = "BtnUnload";
            this.BtnUnload.Size = new System.Drawing.Size(60, 25);
            this.BtnUnload.TabIndex = 16;
            this.BtnUnload.Tag = "1";
            this.BtnUnload.Text = "卸载";
            this.BtnUnload.UseVisualStyleBackColor = true;
            this.BtnUnload.Click += new System.EventHandler(this.BtnUnload_Click);
            // 
            // DriverInstallation_WasInstalled
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.BtnUnload);
            this.Controls.Add(this.TxtDescription);
            this.Controls.Add(this.TxtVersion);
            this.Controls.Add(this.TxtState);
            this.Controls.Add(this.BtnRenew);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.TxtModel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DriverInstallation_WasInstalled";
            this.Size = new System.Drawing.Size(714, 50);
            this.Load += new System.EventHandler(this.DriverInstallation_WasInstalled_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button BtnRenew;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label TxtModel;
        private System.Windows.Forms.Label TxtState;
        private System.Windows.Forms.Label TxtVersion;
        private System.Windows.Forms.Label TxtDescription;
        private System.Windows.Forms.Button BtnUnload;
        private string model;

        public string Model
        {
            get { return model; }
            set
            {
                model = value;
                if (model.Contains("H38-1"))
                {
                    BtnRenew.Visible = false;
                    BtnUnload.Location = new System.Drawing.Point(600, 13);

                }
                TxtModel.Text = model;
            }
        }
        private string state;
        public string State
        {
            get { return state; }
            set
            {
                state = value;
                TxtState.Text = state;
            }
        }
        private string version;
        public string Version
        {
            get { return version; }
            set
            {
                version = value;
                TxtVersion.Text = version;
            }
        }
        private string description;
        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                TxtDescription.Text = description;
            }
        }
        public string Url;
        public string SilentUrl;
    }
}
