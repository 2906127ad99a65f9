namespace Administration.Controls
{
    partial class Title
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.TxtModel = new System.Windows.Forms.Label();
            this.TxtState = new System.Windows.Forms.Label();
            this.TxtVersion = new System.Windows.Forms.Label();
            this.TxtDescription = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(714, 1);
            this.panel3.TabIndex = 6;
            // 
            // TxtModel
            // 
            this.TxtModel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtModel.Location = new System.Drawing.Point(10, 3);
            this.TxtModel.Name = "TxtModel";
            this.TxtModel.Size = new System.Drawing.Size(140, 23);
            this.TxtModel.TabIndex = 1;
            this.TxtModel.Text = "型号";
            this.TxtModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtState
            // 
            this.TxtState.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtState.Location = new System.Drawing.Point(181, 3);
            this.TxtState.Name = "TxtState";
            this.TxtState.Size = new System.Drawing.Size(90, 23);
            this.TxtState.TabIndex = 13;
            this.TxtState.Text = "状态";
            this.TxtState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtVersion
            // 
            this.TxtVersion.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtVersion.Location = new System.Drawing.Point(302, 3);
            this.TxtVersion.Name = "TxtVersion";
            this.TxtVersion.Size = new System.Drawing.Size(90, 23);
            this.TxtVersion.TabIndex = 14;
            this.TxtVersion.Text = "版本";
            this.TxtVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtDescription
            // 
            this.TxtDescription.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtDescription.Location = new System.Drawing.Point(423, 3);
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Size = new System.Drawing.Size(120, 23);
            this.TxtDescription.TabIndex = 15;
            this.TxtDescription.Text = "驱动包大小";
            this.TxtDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(574, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 23);
            this.label1.TabIndex = 16;
            this.label1.Text = "操作";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Title
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(222)))), ((int)(((byte)(207)))));
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TxtDescription);
            this.Controls.Add(this.TxtVersion);
            this.Controls.Add(this.TxtState);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.TxtModel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Title";
            this.Size = new System.Drawing.Size(714, 30);
            this.Load += new System.EventHandler(this.Title_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label TxtModel;
        private System.Windows.Forms.Label TxtState;
        private System.Windows.Forms.Label TxtVersion;
        private System.Windows.Forms.Label TxtDescription;
        private System.Windows.Forms.Label label1;
        public string Model
        {
            set
            {
                TxtModel.Text = value;
            }
        }
        public string State
        {
            set
            {
                TxtState.Text = value;
            }
        }
        public string Version
        {
            set
            {
                TxtVersion.Text = value;
            }
        }
        public string Description
        {
            set
            {
                TxtDescription.Text = value;
            }
        }
    }
}
