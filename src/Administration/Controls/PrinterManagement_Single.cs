/*
 * Shows one installed printer as a row with three actions: print a test page, launch an executable
 * from the working directory, and count queued print jobs. The Model value doubles as the Windows
 * printer name for both printing and the queue lookup.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Printing;
using Administration.helper;
using Newtonsoft.Json;
using Administration.Model;
using Newtonsoft.Json.Linq;

namespace Administration.Controls
{
    public partial class PrinterManagement_Single : UserControl
    {


        private string model;

        public string Model
        {
            get { return model; }
            set
            {
                 model = value;
                 TxtModel.Text = model;
            }
        }
        public PrinterManagement_Single()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The test page holds three message lines, the model name and a 19-row diamond. Upper rows
        /// i = 1..10 have 10 − i spaces and i "* " pairs. Lower rows i = 1..9 have i − 1 spaces and
        /// 10 − i stars, so the first lower row has 9 stars and the last has 8 spaces and 1 star.
        /// </summary>
        private void PrintTestPage(Object sender, EventArgs e)
        {
            using (var   pd = new PrintDocument())
            {
                pd.PrinterSettings.PrinterName = model;
                // HasMorePages is never set and stays false, so this handler runs once and exactly
                // one page prints.
                pd.PrintPage += delegate(Object s, PrintPageEventArgs args)
                {
                    var    str = "";

                    str = str + language.TestPageMsg1 + "\n";
                    str = str + language.TestPageMsg2 + ": " + model + "\n";
                    str = str + language.TestPageMsg3 + "\n";

                    var n = 10;
                    for (int i = 1; i <= n; i++)
                    {
                        for (int j = 1; j <= n - i; j++)
                        {
                            str += " ";
                        }
                        for (int j = 1; j <= i; j++)
                        {
                            str += "* ";
                        }
                        str += "\n";
                    }
                    for (int i = 1; i <= n - 1; i++)
                    {
                        for (int j = 1; j < i; j++)
                        {
                            str += " ";
                        }
                        for (int j = n - 1; j >= i; j--)
                        {
                            str += "* ";
                        }
                        str += "\n";
                    }

                    args.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    Font font = new Font("Dialog", 13, FontStyle.Bold);
                    args.Graphics.DrawString(str, font, Brushes.Black,
                    new Point(10, 10));
                    font.Dispose();
                };
                // Print runs inside the using block, so the document and its handler are released
                // once printing returns.
                pd.Print();
            }

        }
        private void ViewDriverPreferences(Object sender, EventArgs e)
        {

            try
            {
                // The path is built from the process's current directory, not the executable's
                // folder. A launch failure is shown as a tip.
                Process.Start(Environment.CurrentDirectory+"\\32.exe");
            }
            catch (Exception ex)
            {
                Public.Tipsshow(ex.Message);
            }
        }
        private void BtnLookPrintJob_Click(object sender, EventArgs e)
        {
            try
            {
            // Uses the local print server and finds the queue named by Model. Jobs are counted by
            // enumerating them, and any failure along the way is shown as a tip.
            PrintServer printServer = new  PrintServer();
            var queue = printServer.GetPrintQueue(Model);

            var jobs = queue.GetPrintJobInfoCollection();
            int i = 0;
            foreach (var item in jobs)
			{				
				i ++;
			}
            jobs.Dispose();
            queue.Dispose();
            printServer.Dispose();
            Public.Tipsshow(language.PrinteringNum+i.ToString()); 
            }catch(Exception ex)
            {
                Public.Tipsshow(ex.Message);
            }
        }

        /// <summary>
        /// Button captions come from the language resources when the control loads.
        /// </summary>
        private void PrinterManagement_Single_Load(object sender, EventArgs e)
        {
            BtnPrintTestPage.Text = language.PrintTestPage;
            BtnViewDriverPreferences.Text = language.ViewDriverPreferences;
            BtnLookPrintJob.Text = language.LookPrintJob;
        }
    }
}
