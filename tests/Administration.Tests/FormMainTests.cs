using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Administration.Controls;
using Administration.Forms;
using Administration.helper;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Xunit;
using language = Administration.helper.language;

namespace Administration.Tests
{
    /// <summary>
    /// The jobs of the main window's pages, through FormMain as the program shows it.
    /// </summary>
    [Collection("vendor server")]
    public class FormMainTests
    {
        private static readonly string UpdaterLog = AppDomain.CurrentDomain.BaseDirectory + "Change/updater.log";

        public FormMainTests()
        {
            Program.DriverServerUrl = VendorServer.Url + "/driver/";
            language.Installing = "Installing...";
            language.SuccessfulInstallation = "Installed";
            language.InstallationFailure = "Installation failed";
            language.Unloaded = "Uninstalled";
            language.UninstallSuccessful = "Uninstalled";
            language.UninstallFailed = "Uninstall failed";
            language.Uninstallint = "Not installed";
            language.UnpluggingUSB = "Unplug the USB cable";
            language.Normal = "Normal";
            language.RepairFailed = "Failed";
            language.Suspend = "Paused";
            // N41 is the default: Mono keeps the first printer it saw as its default when there is
            // none, and a new PrintDocument fails once that printer is deleted.
            VendorServer.Lp("lpadmin", "-p N41 -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd");
            VendorServer.Lp("lpadmin", "-d N41");
        }

        /// <summary>
        /// Waits for the page row of that type whose model label reads the model.
        /// </summary>
        private static T Row<T>(FormMain main, string model) where T : Control
        {
            T row = null;
            Assert.True(Ui.WaitFor(() => (row = main.Controls.Find("TxtModel", true).Where(l => l.Text == model).Select(l => l.Parent).OfType<T>().FirstOrDefault()) != null), model);
            return row;
        }

        /// <summary>
        /// Installs each model from its row with that button, answering the popups; only TP80's
        /// silent install asks to unplug the USB cable.
        /// </summary>
        private static void Install<T>(FormMain main, string button, params string[] models) where T : Control
        {
            foreach (string model in models)
            {
                Label state = Ui.Find<Label>(Row<T>(main, model), "TxtState");
                var popups = Ui.AnswerPopups(() =>
                {
                    Ui.Find<Button>(state.Parent, button).PerformClick();
                    Assert.True(Ui.WaitFor(() => state.Text == "Installed", 30), state.Text);
                });
                Assert.Equal(model == "TP80" ? new[] { "Unplug the USB cable" } : new string[0], popups);
            }
        }

        private static void Select(FormMain main, string page)
        {
            Ui.Find<TabControl>(main, "TabControlMain").SelectedTab = Ui.Find<TabPage>(main, page);
        }

        [Fact]
        public void TheDriversPageInstallsAndUninstallsADriver()
        {
            VendorServer.Lp("lpadmin", "-x TP80");
            using (FormMain main = new FormMain())
            {
                main.Show();
                DriverInstallation_WasInstalled row = Row<DriverInstallation_WasInstalled>(main, "TP80");
                Label state = Ui.Find<Label>(row, "TxtState");
                Assert.Equal("Not installed", state.Text);

                // N41 takes the upgrade package; TP80's silent installer ends in a lower-case "exe".
                Install<DriverInstallation_WasInstalled>(main, "BtnRenew", "N41", "TP80");
                Assert.Contains("printer TP80 ", VendorServer.Lp("lpstat", "-p"));

                // With no lpadmin to call, the uninstall fails and says so.
                Button unload = Ui.Find<Button>(row, "BtnUnload");
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", "/nonexistent");
                try
                {
                    unload.PerformClick();
                    Assert.True(Ui.WaitFor(() => unload.Enabled, 30));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
                Assert.Equal("Uninstall failed", state.Text);

                unload.PerformClick();
                Assert.True(Ui.WaitFor(() => state.Text == "Uninstalled" && unload.Enabled, 30), state.Text);
                Assert.DoesNotContain("printer TP80 ", VendorServer.Lp("lpstat", "-p"));
            }
        }

        [Fact]
        public void ADriversUninstallEntryGivesItsProductCode()
        {
            // Mono keeps the registry in files, and has no Wow6432Node view.
            const string key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\TP80Driver";
            using (RegistryKey entry = Registry.LocalMachine.CreateSubKey(key))
            {
                entry.SetValue("DisplayName", "TP80 printer driver");
                entry.SetValue("UninstallString", "MsiExec.exe /X{5B7F0C2E-3D41-4A8B-9E6F-1C2D3E4F5A6B}");
            }
            try
            {
                Assert.Equal("5B7F0C2E-3D41-4A8B-9E6F-1C2D3E4F5A6B", Uninstall.GetProductCode("TP80"));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(key);
            }
        }

        [Fact]
        public void ThePrintersPageInstallsTheUsbAndTheBluetoothDeviceAndPrintsATestPage()
        {
            VendorServer.Lp("lpadmin", "-x TP80");
            VendorServer.Lp("lpadmin", "-x HPRT-HM-E200");
            string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(pdf);
            int pages = Directory.GetFiles(pdf).Length;
            using (FormMain main = new FormMain())
            {
                main.Show();
                Select(main, "tabPrinters");
                Install<PrinterManagement_Download>(main, "BtnInstall", "TP80", "HM-E200");
                Assert.Contains("printer TP80 ", VendorServer.Lp("lpstat", "-p"));
                Assert.Contains("printer HPRT-HM-E200 ", VendorServer.Lp("lpstat", "-p"));

                Ui.Find<Button>(Row<PrinterManagement_Single>(main, "N41"), "BtnPrintTestPage").PerformClick();
                Assert.True(Ui.WaitFor(() => Directory.GetFiles(pdf).Length > pages && VendorServer.Lp("lpstat", "-o N41") == "", 30));
            }
        }

        [Fact]
        public void DiagnosticsShowsAnIdlePrinterNormalAndAStoppedOneWithItsMessage()
        {
            using (FormMain main = new FormMain())
            {
                main.Show();
                Select(main, "tabDiagnostics");
                Ui.Find<ComboBox>(main, "cmbPrinter").SelectedItem = "N41";
                Control task = Ui.Find<Control>(main, "pdc_Task");
                try
                {
                    foreach (var (stopped, status, message) in new[] { (false, "Normal", ""), (true, "Failed", "Paused") })
                    {
                        VendorServer.Lp(stopped ? "cupsdisable" : "cupsenable", "N41");
                        Ui.Find<Button>(main, "btnStart").PerformClick();
                        Assert.True(Ui.WaitFor(() => Ui.Find<Label>(task, "lbl_Status").Text == status, 30), Ui.Find<Label>(task, "lbl_Status").Text);
                        Assert.Equal(message, Ui.Find<Label>(task, "lbl_ErrorMsg").Text);
                        Ui.MouseDown(Ui.Find<Button>(main, "btn_Cancel"));
                    }
                }
                finally
                {
                    VendorServer.Lp("cupsenable", "N41");
                }
            }
        }

        [Fact]
        public void AFailedUpgradeSaysSoAndOffersTheButtonAgain()
        {
            using (Form form = new Form())
            {
                DriverInstallation_WasInstalled row = new DriverInstallation_WasInstalled { Model = "TP80", Url = "http://127.0.0.1:9/driver.EXE", SilentUrl = "" };
                form.Controls.Add(row);
                form.Show();
                Label state = Ui.Find<Label>(row, "TxtState");

                Ui.Find<Button>(row, "BtnRenew").PerformClick();

                Assert.Equal("Installing...", state.Text);
                Assert.True(Ui.WaitFor(() => state.Text == "Installation failed", 30), state.Text);
                Assert.True(Ui.Find<Button>(row, "BtnRenew").Visible);
            }
        }

        [Fact]
        public void TheUpdaterAndAnExeDownloadAreStartedFromWhereTheyWereSaved()
        {
            string url = VendorServer.Url + "/driver/update/Administration_U.exe";
            Assert.True(Task.Run(() => HttpDown.HttpDownloadUpdate(url)).Result);
            Assert.True(Ui.WaitFor(() => File.Exists(UpdaterLog) && File.ReadAllText(UpdaterLog) != "", 30));
            Assert.StartsWith("/P=", File.ReadAllText(UpdaterLog));

            Assert.True(HttpDown.HttpDownloadExe(url));
        }

        [Fact]
        public void TheAfterSalesPageShowsItsLanguageTexts()
        {
            string[] texts = { "Advice", "Line one", "Line two", "Line three", "Line four" };
            language.AdviceType = texts[0];
            language.AfterSaleMsg1 = texts[1];
            language.AfterSaleMsg2 = texts[2];
            language.AfterSaleMsg3 = texts[3];
            language.AfterSaleMsg4 = texts[4];
            using (FormMain main = new FormMain())
            {
                main.Show();
                Select(main, "tabAfterSales");
                AfterSales_Single page = Ui.Find<AfterSales_Single>(main, "afterSales");
                Assert.Equal(texts, new[] { "Txt1", "Txt2", "Txt3", "label1", "Txt4" }.Select(n => Ui.Find<Label>(page, n)).Select(l => l.Visible ? l.Text : null));
                Assert.All(new[] { "Txt2", "Txt3", "label1", "Txt4", "label2" }, n => Assert.Equal(255, Ui.Find<Label>(page, n).ForeColor.A));
            }
        }

        [Fact]
        public void ANewerProgramOnTheServerIsOfferedAndConfirmingStartsItsUpdater()
        {
            language.OneClickUpgrade = "A new version is available. Upgrade now?";
            if (File.Exists(UpdaterLog)) File.Delete(UpdaterLog);
            using (new VendorServer(8767, "9.9.9.9"))
            using (FormMain main = new FormMain())
            {
                Program.DriverServerUrl = "http://127.0.0.1:8767/driver/";
                var popups = Ui.AnswerPopups(() =>
                {
                    main.Show();
                    Assert.True(Ui.WaitFor(() => File.Exists(UpdaterLog), 30));
                });
                Assert.Equal(new[] { language.OneClickUpgrade }, popups);
            }
        }

        [Fact]
        public void UnzippingRefusesAWrongPasswordAndSkipsAnEntryThatLeavesTheFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "unzip-" + Guid.NewGuid().ToString("N"));
            string target = Path.Combine(dir, "out");
            Directory.CreateDirectory(target);
            string zip = Path.Combine(dir, "driver.zip");
            using (ZipOutputStream stream = new ZipOutputStream(File.Create(zip)) { Password = "PWD" })
            {
                foreach (string name in new[] { "../escaped.txt", "setup.txt", "sub/inf.txt" })
                {
                    stream.PutNextEntry(new ZipEntry(name));
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(name);
                    stream.Write(data, 0, data.Length);
                }
            }

            Assert.False(Public.UPZipFile(zip, target, "wrong"));
            Assert.True(Public.UPZipFile(zip, target, "PWD"));

            Assert.False(File.Exists(Path.Combine(dir, "escaped.txt")));
            Assert.Equal("setup.txt", File.ReadAllText(Path.Combine(target, "setup.txt")));
            Assert.Equal("sub/inf.txt", File.ReadAllText(Path.Combine(target, "sub", "inf.txt")));
        }

        [Fact]
        public void ThePopupCanBeDragged()
        {
            using (FormPopup popup = new FormPopup("text"))
            {
                popup.Show();
                Ui.MouseDown(Ui.Find<Control>(popup, "DragZone"));
            }
            // A popup with nothing to say closes at once.
            Assert.False(Public.Tipsshow(""));
        }
    }
}
