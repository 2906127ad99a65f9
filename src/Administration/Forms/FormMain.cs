/*
 * Main administration window with four tab pages: drivers, printers, diagnostics and after-sales.
 * The constructor fills in localized texts and the printer list, then adds one strip button per
 * page. Once the window is shown, the driver catalogue downloads on a pool thread and comes back
 * to the UI thread. There ShowCatalogue replaces the waiting placeholder with rows for catalogue
 * drivers, local printers and USB devices, and may offer an upgrade. Diagnostics run through
 * global start and cancel events that show and hide an overlay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Administration.Controls;
using Administration.Forms.Popup;
using Administration.helper;
using Administration.Model;
using Newtonsoft.Json;
using NorviTra.SignIn;
using language = Administration.helper.language;

namespace Administration.Forms
{
    /// <summary>
    /// 主窗口：驱动、打印机、诊断、售后四页。
    /// </summary>
    public class FormMain : Form
    {
        private TabControlExt TabControlMain;
        private TabPage tabDrivers;
        private TabPage tabPrinters;
        private TabPage tabDiagnostics;
        private TabPage tabAfterSales;
        private FlowLayoutPanel flowDrivers;
        private FlowLayoutPanel flowPrinters;
        private Waiting waiting;
        private Label lblDiagnosticsTitle;
        private Label lblDiagnosticsMsg;
        private Label lblSelectPrinter;
        private ComboBox cmbPrinter;
        private Button btnStart;
        /// <summary>
        /// Overlay covering the whole diagnostics page; it stays hidden until the start event and
        /// is hidden again by the cancel event.
        /// </summary>
        private PrintDiagnostics_Underway diagnosticsUnderway;
        private AfterSales_Single afterSales;
        private Button btnOptions;

        public FormMain()
        {
            InitializeComponent();
            // btnStart only raises the global start event, so diagnostics begin through this
            // binding.
            GlobalEvent.Bind_PrintDiagnostics_StartEvent(StartDiagnostics);
            GlobalEvent.Bind_PrintDiagnostics_CancelEvent(() => diagnosticsUnderway.Visible = false);

            lblDiagnosticsTitle.Text = language.PrintDiagnosticsTitle;
            lblDiagnosticsMsg.Text = language.PrintDiagnosticsMsg;
            lblSelectPrinter.Text = language.SelectPrinter;
            btnStart.Text = language.PrintDiagnosticsStart;
            cmbPrinter.Items.AddRange(Public.InitLocalprinter().ToArray());
            cmbPrinter.Text = LocalPrinter.DefaultPrinter();

            afterSales.Text1 = language.AdviceType;
            afterSales.Text2 = language.AfterSaleMsg1;
            afterSales.Text3 = language.AfterSaleMsg2;
            afterSales.SetLable1 = language.AfterSaleMsg3;
            afterSales.Text4 = language.AfterSaleMsg4;
            afterSales.Language = Default._DefaultLanguage == "zh-CN" ? "zh" : "en";

            Localization.RefreshFormLanguage(this);

            // TabControlExt paints over its tab strip: one button a page, in the strip, selects it.
            foreach (TabPage page in TabControlMain.TabPages)
            {
                // Buttons are 120 px wide and 125 px apart, leaving a 5 px gap: pages 0 to 3 start
                // at x = 10, 135, 260 and 385.
                Button nav = new Button { Text = page.Text, FlatStyle = FlatStyle.Flat, Size = new Size(120, 30), Location = new Point(10 + 125 * TabControlMain.TabPages.IndexOf(page), 10) };
                nav.Click += (s, e) => TabControlMain.SelectedTab = page;
                Controls.Add(nav);
                nav.BringToFront();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            string url = Program.DriverServerUrl;
            // The download runs on a pool thread, and its result returns through BeginInvoke,
            // which needs the window handle that exists once the form is shown. t.Result cannot
            // fault because FetchCatalogue catches its own exceptions.
            Task.Run(() => FetchCatalogue(url)).ContinueWith(t => BeginInvoke(new Action(() => ShowCatalogue(t.Result))));
        }

        /// <summary>
        /// 读取服务器上的驱动目录 (drivers.json)；失败时为空目录。
        /// </summary>
        internal static DriverCatalogue FetchCatalogue(string driverServerUrl)
        {
            // Any network or JSON failure is logged and yields an empty driver list with a null
            // Version, so no upgrade is offered.
            try
            {
                using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
                {
                    // The file name is appended directly, so DriverServerUrl must end with a
                    // slash.
                    return JsonConvert.DeserializeObject<DriverCatalogue>(web.DownloadString(driverServerUrl + "drivers.json"));
                }
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
                return new DriverCatalogue { Drivers = new List<DriverInfo>() };
            }
        }

        /// <summary>
        /// 设备列表：每行一台 Model;SN;USB;COM。
        /// </summary>
        internal static List<string[]> GetUsbDevices()
        {
            List<string[]> devices = new List<string[]>();
            try
            {
                byte[] buf = new byte[8192];
                // The returned count is clamped to 0..8192: a negative result parses nothing, and
                // a larger one parses only the buffer.
                int len = HPRTPrinter.GetUsbDescList(buf, buf.Length);
                foreach (string line in Encoding.UTF8.GetString(buf, 0, Math.Max(0, Math.Min(len, buf.Length))).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] fields = line.Split(';');
                    // Lines with fewer than four fields are dropped; extra fields are kept but
                    // unused.
                    if (fields.Length >= 4)
                        devices.Add(fields);
                }
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
            return devices;
        }

        private void ShowCatalogue(DriverCatalogue catalogue)
        {
            // Only the placeholder is removed; the Title added in InitializeComponent stays first.
            flowDrivers.Controls.Remove(waiting);
            List<string> printers = Public.InitLocalprinter();
            foreach (DriverInfo d in catalogue.Drivers)
            {
                // A driver counts as installed only when a local printer's name equals its model
                // exactly.
                flowDrivers.Controls.Add(new DriverInstallation_WasInstalled
                {
                    Model = d.Model,
                    Version = d.Version,
                    Description = d.Description,
                    Url = d.Url,
                    SilentUrl = d.SilentUrl,
                    State = printers.Contains(d.Model) ? language.SuccessfulInstallation : language.Uninstallint
                });
            }

            foreach (string name in printers)
            {
                flowPrinters.Controls.Add(new PrinterManagement_Single { Model = name });
            }
            foreach (string[] device in GetUsbDevices())
            {
                // A device with no catalogue match gets empty URLs and a null version.
                DriverInfo d = catalogue.Drivers.Find(x => x.Model == device[0]) ?? new DriverInfo { Url = "", SilentUrl = "" };
                flowPrinters.Controls.Add(new PrinterManagement_Download
                {
                    Model = device[0],
                    SN = device[1],
                    USB = device[2],
                    COM = device[3],
                    Version = d.Version,
                    Url = d.Url,
                    SilentUrl = d.SilentUrl
                });
            }

            // The checks short-circuit, so the user is asked only when the catalogue has a version
            // and CheckUpdate reports an update.
            if (!string.IsNullOrEmpty(catalogue.Version) && helper.Update.CheckUpdate(catalogue.Version) && Public.Tipsshow(language.OneClickUpgrade))
            {
                // The waiting window is shown and painted before the download, which runs on the
                // UI thread; it is disposed when the download ends.
                using (FWaiting fw = new FWaiting(this, language.Upgrade))
                {
                    fw.Show(this);
                    fw.Refresh();
                    HttpDown.HttpDownloadUpdate(catalogue.UpdateUrl);
                }
            }
        }

        private void StartDiagnostics()
        {
            diagnosticsUnderway.SettinglblTitleTwo = cmbPrinter.Text;
            diagnosticsUnderway.IsMouseClick = true;
            diagnosticsUnderway.Visible = true;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            GlobalEvent.Exce_PrintDiagnostics_StartEvent();
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            using (FormOptionList options = new FormOptionList())
            {
                options.StartPosition = FormStartPosition.CenterParent;
                if (options.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            // The window hides while the user signs in again: success shows it, and failure closes
            // it, which ends Application.Run.
            Hide();
            if (SignInLogIn.Signin(Struct.appKey, Program.AppId, Program.SignInLanguage))
                Show();
            else
                Close();
        }

        /// <summary>
        /// diagnosticsUnderway is added to its page first, so it lies above that page's controls
        /// when visible. btnOptions is added before TabControlMain so it stays in front, 20 px from
        /// the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.TabControlMain = new TabControlExt();
            this.tabDrivers = new TabPage();
            this.tabPrinters = new TabPage();
            this.tabDiagnostics = new TabPage();
            this.tabAfterSales = new TabPage();
            this.flowDrivers = new FlowLayoutPanel();
            this.flowPrinters = new FlowLayoutPanel();
            this.waiting = new Waiting();
            this.lblDiagnosticsTitle = new Label();
            this.lblDiagnosticsMsg = new Label();
            this.lblSelectPrinter = new Label();
            this.cmbPrinter = new ComboBox();
            this.btnStart = new Button();
            this.diagnosticsUnderway = new PrintDiagnostics_Underway();
            this.afterSales = new AfterSales_Single();
            this.btnOptions = new Button();
            this.SuspendLayout();
            // 
            // TabControlMain
            // 
            this.TabControlMain.Controls.Add(this.tabDrivers);
            this.TabControlMain.Controls.Add(this.tabPrinters);
            this.TabControlMain.Controls.Add(this.tabDiagnostics);
            this.TabControlMain.Controls.Add(this.tabAfterSales);
            this.TabControlMain.Dock = DockStyle.Fill;
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SizeMode = TabSizeMode.Fixed;
            this.TabControlMain.ItemSize = new Size(120, 50);
            // 
            // tabDrivers
            // 
            this.tabDrivers.BackColor = Color.White;
            this.tabDrivers.Controls.Add(this.flowDrivers);
            this.tabDrivers.Name = "tabDrivers";
            this.tabDrivers.Text = "Drivers";
            // 
            // flowDrivers
            // 
            this.flowDrivers.AutoScroll = true;
            this.flowDrivers.Dock = DockStyle.Fill;
            this.flowDrivers.FlowDirection = FlowDirection.TopDown;
            this.flowDrivers.WrapContents = false;
            this.flowDrivers.Name = "flowDrivers";
            this.flowDrivers.Controls.Add(new Title());
            this.flowDrivers.Controls.Add(this.waiting);
            // 
            // tabPrinters
            // 
            this.tabPrinters.BackColor = Color.White;
            this.tabPrinters.Controls.Add(this.flowPrinters);
            this.tabPrinters.Name = "tabPrinters";
            this.tabPrinters.Text = "Printers";
            // 
            // flowPrinters
            // 
            this.flowPrinters.AutoScroll = true;
            this.flowPrinters.Dock = DockStyle.Fill;
            this.flowPrinters.FlowDirection = FlowDirection.TopDown;
            this.flowPrinters.WrapContents = false;
            this.flowPrinters.Name = "flowPrinters";
            // 
            // tabDiagnostics
            // 
            this.tabDiagnostics.BackColor = Color.White;
            this.tabDiagnostics.Controls.Add(this.diagnosticsUnderway);
            this.tabDiagnostics.Controls.Add(this.lblDiagnosticsTitle);
            this.tabDiagnostics.Controls.Add(this.lblDiagnosticsMsg);
            this.tabDiagnostics.Controls.Add(this.lblSelectPrinter);
            this.tabDiagnostics.Controls.Add(this.cmbPrinter);
            this.tabDiagnostics.Controls.Add(this.btnStart);
            this.tabDiagnostics.Name = "tabDiagnostics";
            this.tabDiagnostics.Text = "Diagnostics";
            // 
            // lblDiagnosticsTitle
            // 
            this.lblDiagnosticsTitle.Font = new Font("Microsoft YaHei", 16F, FontStyle.Bold);
            this.lblDiagnosticsTitle.Location = new Point(30, 30);
            this.lblDiagnosticsTitle.Name = "lblDiagnosticsTitle";
            this.lblDiagnosticsTitle.Size = new Size(640, 36);
            // 
            // lblDiagnosticsMsg
            // 
            this.lblDiagnosticsMsg.Location = new Point(30, 76);
            this.lblDiagnosticsMsg.Name = "lblDiagnosticsMsg";
            this.lblDiagnosticsMsg.Size = new Size(640, 24);
            // 
            // lblSelectPrinter
            // 
            this.lblSelectPrinter.Location = new Point(30, 124);
            this.lblSelectPrinter.Name = "lblSelectPrinter";
            this.lblSelectPrinter.Size = new Size(150, 24);
            this.lblSelectPrinter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPrinter.Location = new Point(190, 124);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new Size(280, 24);
            // 
            // btnStart
            // 
            this.btnStart.BackgroundImage = Properties.Resources.RounBack1_n;
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatStyle = FlatStyle.Flat;
            this.btnStart.ForeColor = Color.White;
            this.btnStart.Location = new Point(30, 176);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(160, 36);
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // diagnosticsUnderway
            // 
            this.diagnosticsUnderway.Dock = DockStyle.Fill;
            this.diagnosticsUnderway.Name = "diagnosticsUnderway";
            this.diagnosticsUnderway.Visible = false;
            // 
            // tabAfterSales
            // 
            this.tabAfterSales.BackColor = Color.White;
            this.tabAfterSales.Controls.Add(this.afterSales);
            this.tabAfterSales.Name = "tabAfterSales";
            this.tabAfterSales.Text = "After-sales";
            // 
            // afterSales
            // 
            this.afterSales.Location = new Point(20, 20);
            this.afterSales.Name = "afterSales";
            // 
            // btnOptions
            // 
            this.btnOptions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOptions.FlatStyle = FlatStyle.Flat;
            this.btnOptions.Location = new Point(640, 10);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new Size(100, 30);
            this.btnOptions.Text = "Account";
            this.btnOptions.Click += new EventHandler(this.btnOptions_Click);
            // 
            // FormMain
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 540);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.TabControlMain);
            this.Font = new Font("Microsoft YaHei", 9F);
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Administration";
            this.ResumeLayout(false);
        }
    }
}
