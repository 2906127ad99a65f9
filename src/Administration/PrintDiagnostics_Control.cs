/*
 * A single diagnostics row: a title, a coloured status word on the right and an error line below.
 * A queue thread may call the setters, so each one routes its label change through OnUi. OnUi runs
 * the change directly on the control's own thread and otherwise marshals it there with Invoke.
 * CurrentStatus keeps its value in a field, so reading it never touches a label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Administration
{
    /// <summary>
    /// 诊断状态
    /// </summary>
    public enum DiagnosticsStatus
    {
        Wait,
        Ing,
        Normal,
        Succ,
        Fail
    }

    /// <summary>
    /// 诊断项：标题、状态文本及其下方的错误信息。Setters may be called from the queue's thread.
    /// </summary>
    public class PrintDiagnostics_Control : UserControl
    {
        private IContainer components = null;
        private Label lbl_Title;
        private Label lbl_Status;
        private Label lbl_ErrorMsg;
        /// <summary>
        /// Rows start in Wait, which the status setter maps to empty text.
        /// </summary>
        private DiagnosticsStatus currentStatus = DiagnosticsStatus.Wait;

        public PrintDiagnostics_Control()
        {
            InitializeComponent();
        }

        public string lblTitleOne
        {
            get { return lbl_Title.Text; }
            set { OnUi(() => lbl_Title.Text = value); }
        }

        public string ErrorMsg
        {
            get { return lbl_ErrorMsg.Text; }
            set { OnUi(() => lbl_ErrorMsg.Text = value); }
        }

        public DiagnosticsStatus CurrentStatus
        {
            get { return currentStatus; }
            set
            {
                // The field is stored on the caller's thread before the label update, so the
                // getter returns the new value without waiting on the UI.
                currentStatus = value;
                OnUi(() =>
                {
                    switch (value)
                    {
                        case DiagnosticsStatus.Ing:
                            lbl_Status.Text = helper.language.Checking;
                            lbl_Status.ForeColor = Color.FromArgb(49, 98, 254);
                            break;
                        case DiagnosticsStatus.Normal:
                            lbl_Status.Text = helper.language.Normal;
                            lbl_Status.ForeColor = Color.Green;
                            break;
                        case DiagnosticsStatus.Succ:
                            lbl_Status.Text = helper.language.Fixed;
                            lbl_Status.ForeColor = Color.Green;
                            break;
                        case DiagnosticsStatus.Fail:
                            lbl_Status.Text = helper.language.RepairFailed;
                            lbl_Status.ForeColor = Color.Red;
                            break;
                        // Wait and any undefined enum value clear the text but keep the previous
                        // colour.
                        default:
                            lbl_Status.Text = "";
                            break;
                    }
                });
            }
        }

        private void OnUi(Action action)
        {
            // Invoke blocks until the UI thread has run the action, so a background caller moves
            // on only after the labels have changed.
            if (InvokeRequired)
                Invoke(action);
            else
                action();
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
            this.lbl_Title = new Label();
            this.lbl_Status = new Label();
            this.lbl_ErrorMsg = new Label();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.ForeColor = Color.FromArgb(66, 76, 85);
            this.lbl_Title.Location = new Point(20, 4);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new Size(300, 20);
            this.lbl_Title.TabIndex = 0;
            // 
            // lbl_Status
            // 
            this.lbl_Status.Location = new Point(420, 4);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new Size(230, 20);
            this.lbl_Status.TabIndex = 1;
            this.lbl_Status.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbl_ErrorMsg
            // 
            this.lbl_ErrorMsg.ForeColor = Color.FromArgb(115, 116, 118);
            this.lbl_ErrorMsg.Location = new Point(20, 26);
            this.lbl_ErrorMsg.Name = "lbl_ErrorMsg";
            this.lbl_ErrorMsg.Size = new Size(630, 20);
            this.lbl_ErrorMsg.TabIndex = 2;
            // 
            // PrintDiagnostics_Control
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.lbl_ErrorMsg);
            this.Name = "PrintDiagnostics_Control";
            this.Size = new Size(671, 50);
            this.ResumeLayout(false);
        }
    }
}
