/*
 * Shows one downloadable printer driver as a row with model, state, version and serial labels and
 * an install button. Clicking the button starts a background task that picks a download routine
 * from SilentUrl, Url and COM. The result comes back to the UI thread, which updates the state
 * label and shows the button again after a failure.
 */
using System;
using System.Windows.Forms;
using Administration.helper;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Administration.Model;

namespace Administration.Controls
{
    public partial class PrinterManagement_Download : UserControl
    {

        /// <summary>
        /// Backing fields for the Model, State, Version and SN properties, whose setters also copy
        /// the value into the matching label.
        /// </summary>
        private string   model;
        private string state;
        private string   version;

        private string   sn;
        public string Url;
        public string SilentUrl;
        public string Model
        {
            get { return model; }
            set
            {
                model = value;
                TxtModel.Text = model;
            }
        }

        public string State
        {
            get { return state; }
            set
            {
                state = value;
                TxtState.Text = state;
            }
        }

        public string Version
        {
            get { return version; }
            set
            {
                version = value;
                TxtVersion.Text = version;
            }
        }

        public string SN
        {
            get { return sn; }
            set
            {
                sn = value;
                TxtSN.Text = sn;
            }
        }
        public string USB { get; set; }
        public string COM { get; set; }
        public PrinterManagement_Download()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button is hidden before anything else, so a second click cannot start a parallel
        /// install. The Tag is set to "True" in the designer; if it parses as false, no task starts
        /// and the button stays hidden. A null or non-boolean Tag throws, and the empty catch
        /// absorbs it.
        /// </summary>
        private void BtnInstall_Click(object sender, EventArgs e)
        {
            BtnInstall.Visible = false;

            var but = (Button)sender;

            try
            {
                if (Convert.ToBoolean(but.Tag.ToString()))
                {

                    TxtState.Text = language.Installing;
                    // The download runs on a thread-pool task so the UI thread is not blocked
                    // while HttpDown works.
                    var task = new Task(() =>
                    {
                        DownloadInstall(but);


                    });
                    task.Start();
                }
            }
            catch
            {

            }

        }
        private void DownloadInstall(Button but)
        {

            try
            {
                bool installed = false;



                // Routing example: SilentUrl "x/Setup.EXE" ends in "exe" when lowercased, so the
                // silent path runs. It uses the Bluetooth download when COM is non-empty;
                // otherwise it uses the silent download and shows an unplug-USB tip on success. If
                // that test fails, a Url ending in "exe" goes to HttpDownload and any other Url
                // goes to HttpDownloadExe.
                if (SilentUrl != "" && SilentUrl.Substring(SilentUrl.Length - 3, 3).ToLower() == "exe")
                {



                    if (COM != "" && COM != null)
                    {
                        installed = HttpDown.HttpDownloadBluetooth(SilentUrl, COM, Model);
                    }
                    else
                    {
                        installed = HttpDown.HttpDownloadSilent(SilentUrl, Model);
                        if(installed) Public.Tipsshow(language.UnpluggingUSB);
                    }
                }
                else if (Url.Substring(Url.Length - 3, 3).ToLower() == "exe")
                {
                    installed = HttpDown.HttpDownload(Url);
                }
                else
                installed = HttpDown.HttpDownloadExe(Url);

                // This code runs on the background thread, so label and button changes go through
                // Invoke. The string argument "" is ignored by the lambda.
                this.Invoke(new Action<string>(x =>
                        {
                            if (!installed)
                            {
                                TxtState.Text = language.InstallationFailure;

                                BtnInstall.Visible = true;
                            }
                            else
                            {
                                TxtState.Text = language.SuccessfulInstallation;
                            }
                        }), "");

            }
            catch
            {
                // Any exception from the download routines is reported the same way as a false
                // result, and the button becomes visible again for a retry.
                this.Invoke(new Action(() =>
                {
                    TxtState.Text = language.InstallationFailure;
                    BtnInstall.Visible = true;
                }));
            }


        }

        private void PrinterManagement_Download_Load(object sender, EventArgs e)
        {
            BtnInstall.Text = language.Install;
        }
    }
}
