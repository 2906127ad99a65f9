/*
 * Pops up a small borderless menu holding one log-out button. Clicking the button closes the form
 * with DialogResult.OK, which tells a caller using ShowDialog that log-out was chosen. Closing it
 * any other way gives a different result.
 */
using Administration.helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Administration.Forms.Popup
{
    /// <summary>
    /// CH : 功能菜单索引链表
    /// EN : Function Menu Index List
    /// </summary>
    public class FormOptionList : Form
    {
        public String ReturnValue = "";

        private IContainer components = null;
        private Button btnLogOut;

        /// <summary>
        /// 功能菜单索引链表构造方法
        /// </summary>
        public FormOptionList()
        {
            InitializeComponent();
            ShowInTaskbar = false;
            // Runs after InitializeComponent so the button and title already exist when the
            // localization helper relabels the form.
            ChangeLang();//设置语言
        }

        #region 加载事件
        /// <summary>
        /// CH : 加载事件
        /// EN : Loading event
        /// </summary>
        private void FormOptionList_Load(object sender, EventArgs e)
        {

        }
        #endregion



        /// <summary>
        /// 退出 返回登录页面
        /// </summary>
        private void btnLogOut_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // Under ShowDialog, setting DialogResult alone would already close the form; Close
            // also covers a form opened with Show.
            this.Close();
        }

        private void ChangeLang()
        {
            Administration.helper.Localization.RefreshFormLanguage(this);
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormOptionList));
            this.btnLogOut = new Button();
            this.SuspendLayout();
            // 
            // btnLogOut
            // 
            this.btnLogOut.FlatAppearance.BorderSize = 0;
            this.btnLogOut.FlatStyle = FlatStyle.Flat;
            this.btnLogOut.Font = new Font("Microsoft YaHei", 9F);
            this.btnLogOut.Location = new Point(4, 8);
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.Size = new Size(104, 29);
            this.btnLogOut.TabIndex = 0;
            this.btnLogOut.Text = "Log Out";
            this.btnLogOut.UseVisualStyleBackColor = true;
            this.btnLogOut.Click += new EventHandler(this.btnLogOut_Click);
            // 
            // FormOptionList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(112, 43);
            this.Controls.Add(this.btnLogOut);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FormOptionList";
            this.Text = "Log Out";
            this.Load += new EventHandler(this.FormOptionList_Load);
            this.ResumeLayout(false);
        }
    }
}
