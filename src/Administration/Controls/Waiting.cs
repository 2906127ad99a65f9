/*
 * Lays out a fixed 335x286 white waiting panel: a message label above a
 * MetroProgressBar.Progressbar, with a one-pixel gray line docked along the bottom. It exposes no
 * members, so its text and progress stay as built.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Administration.Controls
{
    public class Waiting : UserControl
    {
        private IContainer components = null;
        private Panel panel3;
        private Panel panel2;
        private MetroProgressBar.Progressbar progressbar1;
        private Label label1;

        #region 构造
        public Waiting()
        {
            InitializeComponent();
        }
        #endregion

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
            this.panel3 = new Panel();
            this.panel2 = new Panel();
            this.progressbar1 = new MetroProgressBar.Progressbar();
            this.label1 = new Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(151, 151, 151);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 285);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(335, 1);
            this.panel3.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.progressbar1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Font = new Font("Microsoft YaHei", 9F);
            this.panel2.Location = new Point(40, 40);
            this.panel2.Margin = new Padding(40, 40, 30, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(252, 207);
            this.panel2.TabIndex = 7;
            // 
            // progressbar1
            // 
            this.progressbar1.BackColor = Color.Transparent;
            this.progressbar1.Location = new Point(3, 117);
            this.progressbar1.Name = "progressbar1";
            this.progressbar1.Size = new Size(246, 13);
            this.progressbar1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(252, 82);
            this.label1.TabIndex = 0;
            this.label1.Text = "Loading data, please wait...";
            this.label1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // Waiting
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Font = new Font("Microsoft YaHei", 9F);
            this.Margin = new Padding(0);
            this.Name = "Waiting";
            this.Size = new Size(335, 286);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
