namespace Administration
{
    partial class PrintDiagnostics_Underway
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_TitleTwo = new System.Windows.Forms.Label();
            this.lbl_TitleOne = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pdc_Service = new Administration.PrintDiagnostics_Control();
            this.pdc_Task = new Administration.PrintDiagnostics_Control();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Controls.Add(this.lbl_TitleTwo);
            this.panel1.Controls.Add(this.lbl_TitleOne);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(674, 75);
            this.panel1.TabIndex = 0;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.Color.White;
            this.btn_Cancel.BackgroundImage = global::Administration.Properties.Resources.RounBack;
            this.btn_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Cancel.FlatAppearance.BorderSize = 0;
            this.btn_Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.btn_Cancel.Location = new System.Drawing.Point(578, 12);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 35);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Cancel_MouseDown);
            this.btn_Cancel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btn_Cancel.MouseHover += new System.EventHandler(this.Button_MouseHover);
            // 
            // lbl_TitleTwo
            // 
            this.lbl_TitleTwo.AutoSize = true;
            this.lbl_TitleTwo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(116)))), ((int)(((byte)(118)))));
            this.lbl_TitleTwo.Location = new System.Drawing.Point(23, 44);
            this.lbl_TitleTwo.Name = "lbl_TitleTwo";
            this.lbl_TitleTwo.Size = new System.Drawing.Size(0, 12);
            this.lbl_TitleTwo.TabIndex = 1;
            // 
            // lbl_TitleOne
            // 
            this.lbl_TitleOne.AutoSize = true;
            this.lbl_TitleOne.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TitleOne.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(76)))), ((int)(((byte)(85)))));
            this.lbl_TitleOne.Location = new System.Drawing.Point(18, 8);
            this.lbl_TitleOne.Name = "lbl_TitleOne";
            this.lbl_TitleOne.Size = new System.Drawing.Size(293, 29);
            this.lbl_TitleOne.TabIndex = 0;
            this.lbl_TitleOne.Text = "打印机诊断中,请稍后......";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.pdc_Service);
            this.flowLayoutPanel1.Controls.Add(this.pdc_Task);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 75);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(674, 164);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // pdc_Service
            // 
            this.pdc_Service.BackColor = System.Drawing.Color.White;
            this.pdc_Service.ErrorMsg = null;
            this.pdc_Service.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.pdc_Service.lblTitleOne = "系统打印服务:";
            this.pdc_Service.Location = new System.Drawing.Point(3, 3);
            this.pdc_Service.Name = "pdc_Service";
            this.pdc_Service.Size = new System.Drawing.Size(671, 50);
            this.pdc_Service.TabIndex = 0;
            // 
            // pdc_Task
            // 
            this.pdc_Task.BackColor = System.Drawing.Color.White;
            this.pdc_Task.ErrorMsg = null;
            this.pdc_Task.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.pdc_Task.lblTitleOne = "打印机状态:";
            this.pdc_Task.Location = new System.Drawing.Point(3, 59);
            this.pdc_Task.Name = "pdc_Task";
            this.pdc_Task.Size = new System.Drawing.Size(671, 50);
            this.pdc_Task.TabIndex = 1;
            // 
            // PrintDiagnostics_Underway
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "PrintDiagnostics_Underway";
            this.Size = new System.Drawing.Size(674, 239);
            this.Load += new System.EventHandler(this.PrintDiagnostics_Underway_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private PrintDiagnostics_Control pdc_Service;
        private System.Windows.Forms.Label lbl_TitleOne;
        private System.Windows.Forms.Label lbl_TitleTwo;
        private System.Windows.Forms.Button btn_Cancel;
        private PrintDiagnostics_Control pdc_Task;
    }
}
