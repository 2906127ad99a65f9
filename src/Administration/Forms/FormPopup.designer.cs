using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Administration.helper;
using Administration.Properties;

namespace Administration.Forms
{
    public partial class FormPopup
    {
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel DragZone;
        private Panel panel1;
        private Button Cancel;
        private Label text;
        private Button Determine;
        private Panel CloseWindow;
        private Button button4;
        private Button button6;
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPopup));
            tableLayoutPanel1 = new TableLayoutPanel();
            DragZone = new TableLayoutPanel();
            button6 = new Button();
            button4 = new Button();
            CloseWindow = new Panel();
            panel1 = new Panel();
            Cancel = new Button();
            text = new Label();
            Determine = new Button();
            tableLayoutPanel1.SuspendLayout();
            DragZone.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.FromArgb(253, 140, 38);
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(DragZone, 0, 0);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(1, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(335, 198);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // DragZone
            // 
            DragZone.BackColor = Color.FromArgb(253, 140, 38);
            DragZone.BackgroundImage = Administration.Properties.Resources.TitleBg;
            DragZone.ColumnCount = 4;
            DragZone.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            DragZone.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            DragZone.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            DragZone.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            DragZone.Controls.Add(button6, 0, 0);
            DragZone.Controls.Add(button4, 1, 0);
            DragZone.Controls.Add(CloseWindow, 3, 0);
            DragZone.Location = new Point(0, 0);
            DragZone.Margin = new Padding(0);
            DragZone.Name = "DragZone";
            DragZone.RowCount = 1;
            DragZone.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            DragZone.Size = new Size(335, 40);
            DragZone.TabIndex = 1;
            DragZone.MouseDown += DragZone_MouseDown;
            // 
            // button6
            // 
            button6.BackColor = Color.Transparent;
            button6.BackgroundImage = Administration.Properties.Resources._3;
            button6.BackgroundImageLayout = ImageLayout.Zoom;
            button6.Dock = DockStyle.Fill;
            button6.FlatAppearance.BorderSize = 0;
            button6.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button6.FlatStyle = FlatStyle.Flat;
            button6.Location = new Point(1, 1);
            button6.Margin = new Padding(1);
            button6.Name = "button6";
            button6.Size = new Size(28, 38);
            button6.TabIndex = 16;
            button6.Tag = "Topbox";
            button6.TextImageRelation = TextImageRelation.ImageBeforeText;
            button6.UseVisualStyleBackColor = false;
            // 
            // button4
            // 
            button4.BackColor = Color.Transparent;
            button4.BackgroundImageLayout = ImageLayout.Center;
            button4.Dock = DockStyle.Fill;
            button4.FlatAppearance.BorderSize = 0;
            button4.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button4.FlatStyle = FlatStyle.Flat;
            button4.ImageAlign = ContentAlignment.MiddleLeft;
            button4.Location = new Point(31, 1);
            button4.Margin = new Padding(1);
            button4.Name = "button4";
            button4.Size = new Size(158, 38);
            button4.TabIndex = 15;
            button4.Tag = "Topbox";
            button4.Text = "System Tip";
            button4.TextAlign = ContentAlignment.MiddleLeft;
            button4.TextImageRelation = TextImageRelation.ImageBeforeText;
            button4.UseVisualStyleBackColor = false;
            // 
            // CloseWindow
            // 
            CloseWindow.BackColor = Color.Transparent;
            CloseWindow.BackgroundImage = Administration.Properties.Resources.home_off_btn_s;
            CloseWindow.BackgroundImageLayout = ImageLayout.Center;
            CloseWindow.Location = new Point(308, 3);
            CloseWindow.Name = "CloseWindow";
            CloseWindow.Size = new Size(24, 34);
            CloseWindow.TabIndex = 6;
            CloseWindow.Click += CloseWindow_Click;
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(Cancel);
            panel1.Controls.Add(text);
            panel1.Controls.Add(Determine);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 40);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(335, 158);
            panel1.TabIndex = 2;
            // 
            // Cancel
            // 
            Cancel.BackColor = Color.White;
            Cancel.BackgroundImage = global::Administration.Properties.Resources.RounBack;
            Cancel.BackgroundImageLayout = ImageLayout.Zoom;
            Cancel.FlatAppearance.BorderSize = 0;
            Cancel.FlatAppearance.MouseDownBackColor = Color.White;
            Cancel.FlatAppearance.MouseOverBackColor = Color.White;
            Cancel.FlatStyle = FlatStyle.Flat;
            Cancel.Font = new Font("Microsoft YaHei", 9F);
            Cancel.ForeColor = Color.White;
            Cancel.Location = new Point(211, 113);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(62, 28);
            Cancel.TabIndex = 2;
            Cancel.Text = "Cancel";
            Cancel.UseVisualStyleBackColor = false;
            Cancel.Click += Cancel_Click;
            Cancel.MouseLeave += Button_MouseLeave;
            Cancel.MouseHover += Button_MouseHover;
            // 
            // text
            // 
            text.FlatStyle = FlatStyle.Flat;
            text.Font = new Font("Microsoft YaHei", 9F);
            text.Location = new Point(37, 34);
            text.Name = "text";
            text.Size = new Size(274, 58);
            text.TabIndex = 1;
            text.Text = "Are you sure to do this?";
            // 
            // Determine
            // 
            Determine.BackColor = Color.White;
            Determine.BackgroundImage = global::Administration.Properties.Resources.RounBack;
            Determine.BackgroundImageLayout = ImageLayout.Zoom;
            Determine.FlatAppearance.BorderSize = 0;
            Determine.FlatAppearance.MouseDownBackColor = Color.White;
            Determine.FlatAppearance.MouseOverBackColor = Color.White;
            Determine.FlatStyle = FlatStyle.Flat;
            Determine.Font = new Font("Microsoft YaHei", 9F);
            Determine.ForeColor = Color.White;
            Determine.Location = new Point(69, 113);
            Determine.Name = "Determine";
            Determine.Size = new Size(62, 28);
            Determine.TabIndex = 0;
            Determine.Text = "Confirm";
            Determine.UseVisualStyleBackColor = false;
            Determine.Click += Determine_Click;
            Determine.MouseLeave += Button_MouseLeave;
            Determine.MouseHover += Button_MouseHover;
            // 
            // FormPopup
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(200, 200, 200);
            ClientSize = new Size(337, 200);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "FormPopup";
            Padding = new Padding(1);
            StartPosition = FormStartPosition.CenterParent;
            Text = "示例软件";
            tableLayoutPanel1.ResumeLayout(false);
            DragZone.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
