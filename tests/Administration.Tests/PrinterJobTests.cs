using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Administration.Controls;
using Administration.Forms;
using Administration.helper;
using Xunit;
using language = Administration.helper.language;

namespace Administration.Tests
{
    [Collection("vendor server")]
    public class PrinterJobTests
    {
        public PrinterJobTests(VendorServer server)
        {
            Program.DriverServerUrl = VendorServer.Url + "/driver/";
            language.Installing = "Installing...";
            language.SuccessfulInstallation = "Installed";
            language.InstallationFailure = "Installation failed";
            language.Unloaded = "Uninstalled";
            language.Uninstallint = "Not installed";
        }

        [Fact]
        public void TheUpgradeButtonStartsTheInstall()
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
            }
        }

        [Fact]
        public void TheUpdaterAndAnExeDownloadAreStartedFromWhereTheyWereSaved()
        {
            string url = VendorServer.Url + "/driver/update/Administration_U.exe";
            Assert.True(Task.Run(() => HttpDown.HttpDownloadUpdate(url)).Result);
            string updaterLog = AppDomain.CurrentDomain.BaseDirectory + "Change/updater.log";
            Assert.True(Ui.WaitFor(() => File.Exists(updaterLog), 30));
            Assert.StartsWith("/P=", File.ReadAllText(updaterLog));

            Assert.True(HttpDown.HttpDownloadExe(url));
        }
    }
}
