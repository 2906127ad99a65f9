/*
 * A row that shows one printer driver and has buttons to reinstall and uninstall it. Each click
 * first updates the status label on the UI thread. It then starts a Task that does the slow
 * download or uninstall work off that thread. The task sends its result back through Invoke, which
 * sets the status text and shows or re-enables the buttons. Model must match a local printer name
 * before an uninstall starts.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Administration.helper;

namespace Administration.Controls
{
    public partial class DriverInstallation_WasInstalled : UserControl
    {
        public DriverInstallation_WasInstalled()
        {
            InitializeComponent();
            // For the "cn" language the renew button is hidden and uninstall moves left into its
            // place. The Model setter applies the same layout to models containing "H38-1".
            if (helper.Default._DefaultLanguage == "cn")
            {
                BtnRenew.Visible = false;
                BtnUnload.Location = new System.Drawing.Point(600, 13);

            }
        }
        /// <summary>
        /// 安装
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnInstall_Click(object sender, EventArgs e)
        {
            // Hidden at once so the click can't start a second download; it is shown again only
            // when the install fails.
            BtnRenew.Visible = false;
            Button but = (Button)sender;
            try
            {
                // The designer sets Tag to "True"; a Tag that doesn't parse as true does nothing,
                // and any exception here is swallowed.
                if (Convert.ToBoolean(but.Tag.ToString()))
                {
                    TxtState.Text = helper.language.Installing;
                    Task task = new Task(() => { DownloadInstall(but); });
                    task.Start();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 执行下载安装
        /// </summary>
        private void DownloadInstall(Button but)
        {
            try
            {
                // A URL shorter than three characters makes Substring throw, and the catch turns
                // that into the failure status.
                bool installed = false;
                // Prefers the silent installer. The suffix check ignores case, so "exe" and "EXE"
                // both match.
                if (SilentUrl != "" && SilentUrl.Substring(SilentUrl.Length - 3, 3).ToUpper() == "EXE")
                {
                    installed = HttpDown.HttpDownloadSilent(SilentUrl, Model);
                    if (installed)
                        Public.Tipsshow(helper.language.UnpluggingUSB);
                }
                else if (Url.Substring(Url.Length - 3, 3).ToUpper() == "EXE")
                {
                    installed = HttpDown.HttpDownload(Url);
                }
                else
                    installed = HttpDown.HttpDownloadExe(Url);
                // The outcome is known only on the worker thread, so the label update is wrapped
                // in an action and run on the UI thread through Invoke.
                Action<string> act = (x) =>
                {
                    if (!installed)
                    {
                        TxtState.Text = helper.language.InstallationFailure;
                        BtnRenew.Visible = true;
                    }
                    else
                    {
                        TxtState.Text = helper.language.SuccessfulInstallation;
                    }
                };
                this.Invoke(act, "");
            }
            catch
            {
                this.Invoke(new Action(() =>
                {
                    TxtState.Text = helper.language.InstallationFailure;
                    BtnRenew.Visible = true;
                }));
            }
        }
        //uninstall
        private void BtnUnload_Click(object sender, EventArgs e)
        {
            // The uninstall runs only when Model exactly matches an installed local printer name;
            // otherwise the click does nothing.
            List<string> DevicesNames = Public.InitLocalprinter();
            if(!DevicesNames.Contains(Model))
            {
                return;
            }
            // Stays disabled until Unload finishes, which re-enables it after both the normal and
            // the exception path.
            BtnUnload.Enabled = false;
            TxtState.Text = helper.language.Uninstallint;
            Task task = new Task(() => { Unload(); });
            task.Start();
        }
        private void Unload()
        {
            try
            {
                //卸载中
                if (BtnUnload.InvokeRequired)
                {
                    
                        // Unload is started from a Task, so this branch is taken and the driver
                        // removal runs off the UI thread.
                        int result = Uninstall.UnInstallDriver(model);
                    Action<string> act = (x) =>
                    {
                        if (result == 0)
                        {
                            TxtState.Text = helper.language.UninstallSuccessful;
                        }
                        else
                        {
                            TxtState.Text = helper.language.UninstallSuccessful;
                            // On a nonzero result the printer list is read again, and the failure
                            // text is shown only if Model is still listed.
                            List<string> DevicesNames = Public.InitLocalprinter();
                            foreach (string value in DevicesNames)
                            {
                                if (value == model)
                                {
                                    TxtState.Text = helper.language.UninstallFailed;
                                    return;
                                }
                                TxtState.Text = helper.language.Unloaded;
                            }

                           
                        }
                    };
                    this.Invoke(act, "");
                }
                else
                    TxtState.Text = helper.language.Unloaded;
            }
            catch
            {
                this.Invoke(new Action(() => TxtState.Text = helper.language.UninstallFailed));
            }
            this.Invoke(new Action(() => BtnUnload.Enabled = true));
        }

        /// <summary>
        /// The button captions come from the language resources at load and replace the designer
        /// texts.
        /// </summary>
        private void DriverInstallation_WasInstalled_Load(object sender, EventArgs e)
        {
            BtnRenew.Text = helper.language.Renew;
            BtnUnload.Text = helper.language.Uninstall;
        }
    }
}
