/*
 * Shows a borderless 188x146 black wait box: an image label carries the message and a small label
 * can show a percentage. The constructor taking a bool hides the percentage. The one taking lw and
 * lh shows it and stores an area size that Load uses to center the box. lblWaiting can be set from
 * another thread because it marshals through Invoke, while lbPg writes directly and recenters its
 * label after each change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Administration.Properties;

namespace Administration.Forms
{
    public class FWaiting : Form
    {
        /// <summary>
        /// Area size from the lw, lh constructor; it stays 0 otherwise, and then Load keeps
        /// whatever Location the caller set.
        /// </summary>
        private int locationwidth = 0;
        private int locationheight = 0;

        private IContainer components = null;
        private Label lbl_Waiting;
        private Label lb_Pg;

        public string lblWaiting
        {
            set
            {
                // A disposed form is skipped, since Invoke on it would throw.
                if (!this.IsDisposed)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        lbl_Waiting.Text = value;

                    }));
                }

            }
        }
        public string lbPg
        {
            set
            {
                lb_Pg.Text = string.Format(Resources.PgHint, value, lb_Pg.Tag);
                // Runs after the text change because lb_Pg auto-sizes and only then has its new
                // width; a 17-pixel label gives x = (188 - 17) / 2 = 85, since lbl_Waiting is held
                // at 188 wide.
                int x = (lbl_Waiting.Width - lb_Pg.Width) / 2;
                int y = lb_Pg.Location.Y;
                lb_Pg.Location = new Point(x, y);
            }
        }

        public FWaiting()
        {
            InitializeComponent();
        }

        public FWaiting(IWin32Window _owner, string lblWaitingStr, bool isShowMaskDialog = true)
        {
            InitializeComponent();

            //双缓存
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true); 

            //是否显示定位及进度
            lb_Pg.Visible = false;
            lbl_Waiting.Text = lblWaitingStr;
        }

        public FWaiting(IWin32Window _owner, string lblWaitingStr, int lw, int lh)
        {
            InitializeComponent();

            //双缓存
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true); 

            locationwidth = lw;
            locationheight = lh;

            //是否显示定位及进度
            lb_Pg.Visible = true;
            lbl_Waiting.Text = lblWaitingStr;
        }

        private void FWaiting_Load(object sender, EventArgs e)
        {
            try
            {
                // True only after the (lw, lh) constructor; lb_Pg.Visible would read false here,
                // before the form is shown. With StartPosition Manual, Location is in screen
                // coordinates.
                if (locationwidth > 0)
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                    //定位位置
                    // 1024x768 gives (1024 - 188) / 2 = 418 and (768 - 146) / 2 = 311.
                    int xWidth = (locationwidth - this.Width) / 2;
                    int xHeight = (locationheight - this.Height) / 2;
                    this.Location = new Point(xWidth, xHeight);
                }
            }
            catch { }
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
            this.lbl_Waiting = new Label();
            this.lb_Pg = new Label();
            this.SuspendLayout();
            // 
            // lbl_Waiting
            // 
            this.lbl_Waiting.BackColor = Color.Transparent;
            this.lbl_Waiting.Dock = DockStyle.Fill;
            this.lbl_Waiting.Font = new Font("Microsoft YaHei", 10F);
            this.lbl_Waiting.ForeColor = Color.Transparent;
            this.lbl_Waiting.Image = Resources.DTG_waiting02;
            this.lbl_Waiting.Location = new Point(0, 0);
            this.lbl_Waiting.MaximumSize = new Size(188, 146);
            this.lbl_Waiting.MinimumSize = new Size(188, 146);
            this.lbl_Waiting.Name = "lbl_Waiting";
            this.lbl_Waiting.Padding = new Padding(0, 0, 0, 10);
            this.lbl_Waiting.Size = new Size(188, 146);
            this.lbl_Waiting.TabIndex = 0;
            this.lbl_Waiting.Text = "Loading...";
            this.lbl_Waiting.TextAlign = ContentAlignment.BottomCenter;
            // 
            // lb_Pg
            // 
            this.lb_Pg.AutoSize = true;
            this.lb_Pg.Location = new Point(73, 59);
            this.lb_Pg.Name = "lb_Pg";
            this.lb_Pg.Size = new Size(17, 12);
            this.lb_Pg.TabIndex = 1;
            this.lb_Pg.Tag = "%";
            this.lb_Pg.Text = "0%";
            this.lb_Pg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FWaiting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(188, 146);
            this.Controls.Add(this.lb_Pg);
            this.Controls.Add(this.lbl_Waiting);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximumSize = new Size(188, 146);
            this.MinimumSize = new Size(188, 146);
            this.Name = "FWaiting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Load += new EventHandler(this.FWaiting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
