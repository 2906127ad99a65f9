/*
 * Shows a support card: a title, up to three text lines, a fixed contact line and a button that
 * opens whatever its Tag holds. All four text labels start hidden. Each TextN setter fills and
 * shows its label and resizes the whole control, so the height follows the last setter called.
 * Language swaps the button image and, for English, its size and position, and Load fills the
 * caption beside the button.
 */
using Administration.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Administration.Controls
{
    public class AfterSales_Single : UserControl
    {
        private IContainer components = null;
        private Label Txt4;
        private Label Txt3;
        private Label Txt2;
        private Label Txt1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;
        private Panel panel1;
        private Button button1;
        private Label label2;

        /// <summary>
        /// Gives the title-only height of 70; setting Text1 after Text2, Text3 or Text4 shrinks the
        /// control back to that height.
        /// </summary>
        public string Text1
        {
            set
            {
                Txt1.Text = value;
                Txt1.Visible = true;//设置子项是否可视。
                this.Size = new System.Drawing.Size(545, 70);
            }
        }


        public string Text2
        {
            set
            {
                this.Txt2.Text = value;
                this.Txt2.Visible = true;
                this.Size = new System.Drawing.Size(545, 95);
            }
        }


        public string Text3
        {
            set
            {
                this.Txt3.Text = value;
                this.Txt3.Visible = true;
                this.Size = new System.Drawing.Size(575, 115);
            }
        }


        public string Text4
        {
            set
            {
                this.Txt4.Text = value;
                this.Txt4.Visible = true;
                this.Size = new System.Drawing.Size(575, 135);
            }
        }


        /// <summary>
        /// Hides Txt4 but keeps the 575x135 size; the flow panel then closes the gap, so the chat
        /// row moves up under the contact label.
        /// </summary>
        public string Text5
        {
            set
            {
                this.Txt4.Visible = false;
                this.Size = new System.Drawing.Size(575, 135);
            }
        }

        public string SetLable1 //设置label_1
        {
            set
            {
                this.label1.Text = value;
            }
        }

        /// <summary>
        /// Only "zh" and "en" change the button. "en" widens it to 104x20 and moves it right to
        /// (90, 2), and any other value leaves it as built.
        /// </summary>
        public string Language //设置语言
        {
            set
            {
                switch (value)
                {
                    case "zh":
                        button1.BackgroundImage = Resources.qq1;
                        break;
                    case "en":
                        button1.BackgroundImage = Resources.qq2;
                        button1.Size = new System.Drawing.Size(104, 20);
                        button1.Location = new System.Drawing.Point(90, 2);
                        break;
                    default:
                        break;
                }
            }
        }

        public AfterSales_Single()
        {
            InitializeComponent();
            // The labels can be shown again only through the TextN setters, and a hidden label
            // takes no room in the flow panel.
            Txt1.Visible = false;
            Txt2.Visible = false;
            Txt3.Visible = false;
            Txt4.Visible = false;
        }

        private void button1_Click(object sender, EventArgs e) //线上咨询跳转到腾讯qq
        {
            // Launches the Tag target on a thread-pool task so the UI thread does not wait for the
            // shell to start it.
            new System.Threading.Tasks.Task(() =>
            {
                Process.Start(((Button)sender).Tag.ToString());
            }).Start();
        }

        private void AfterSales_Single_Load(object sender, EventArgs e) //设置页面上控件的文本
        {
            label2.Text = Administration.helper.language.OnlineContact;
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
            this.Txt4 = new Label();
            this.Txt3 = new Label();
            this.Txt2 = new Label();
            this.Txt1 = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.label2 = new Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Txt4
            // 
            this.Txt4.ForeColor = Color.FromArgb(0, 0, 0);
            this.Txt4.Location = new Point(0, 69);
            this.Txt4.Margin = new Padding(0, 0, 0, 8);
            this.Txt4.Name = "Txt4";
            this.Txt4.Size = new Size(582, 15);
            this.Txt4.TabIndex = 15;
            this.Txt4.Text = "Service line four";
            // 
            // Txt3
            // 
            this.Txt3.ForeColor = Color.FromArgb(0, 0, 0);
            this.Txt3.Location = new Point(0, 23);
            this.Txt3.Margin = new Padding(0, 0, 0, 8);
            this.Txt3.Name = "Txt3";
            this.Txt3.Size = new Size(582, 15);
            this.Txt3.TabIndex = 14;
            this.Txt3.Text = "Service line three";
            // 
            // Txt2
            // 
            this.Txt2.ForeColor = Color.FromArgb(0, 0, 0);
            this.Txt2.Location = new Point(0, 0);
            this.Txt2.Margin = new Padding(0, 0, 0, 8);
            this.Txt2.Name = "Txt2";
            this.Txt2.Size = new Size(520, 15);
            this.Txt2.TabIndex = 13;
            this.Txt2.Text = "Service line two";
            // 
            // Txt1
            // 
            this.Txt1.AutoSize = true;
            this.Txt1.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Txt1.ForeColor = Color.FromArgb(18, 37, 79);
            this.Txt1.Location = new Point(18, 16);
            this.Txt1.Name = "Txt1";
            this.Txt1.Size = new Size(92, 16);
            this.Txt1.TabIndex = 12;
            this.Txt1.Text = "Title";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.Txt2);
            this.flowLayoutPanel1.Controls.Add(this.Txt3);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.Txt4);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Location = new Point(18, 42);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(582, 135);
            this.flowLayoutPanel1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.ForeColor = Color.FromArgb(0, 0, 0);
            this.label1.Location = new Point(0, 46);
            this.label1.Margin = new Padding(0, 0, 0, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(573, 15);
            this.label1.TabIndex = 17;
            this.label1.Text = "Contact information";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new Point(0, 92);
            this.panel1.Margin = new Padding(0, 0, 0, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(520, 25);
            this.panel1.TabIndex = 16;
            // 
            // button1
            // 
            this.button1.BackgroundImage = Resources.qq1;
            this.button1.BackgroundImageLayout = ImageLayout.Center;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(63, 2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(69, 20);
            this.button1.TabIndex = 17;
            this.button1.Tag = "https://support.example/chat";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.FromArgb(0, 0, 0);
            this.label2.Location = new Point(0, 5);
            this.label2.Margin = new Padding(0, 0, 0, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 15);
            this.label2.TabIndex = 16;
            this.label2.Text = "Chat:";
            // 
            // AfterSales_Single
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.Txt1);
            this.Font = new Font("Microsoft YaHei", 9F);
            this.Margin = new Padding(0);
            this.Name = "AfterSales_Single";
            this.Size = new Size(600, 192);
            this.Load += new EventHandler(this.AfterSales_Single_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
