/*
 * Entry point: reads the sign-in and driver-server settings from App.config and loads the saved
 * language. It then requires a sign-in, automatic or through the dialog, before the main window
 * runs.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Administration.Forms;
using Administration.helper;
using NorviTra.SignIn;
using language = Administration.helper.language;

namespace Administration
{
    internal static class Program
    {
        /// <summary>
        /// Settings from App.config, applied at start.
        /// </summary>
        internal static string AppId;
        internal static string DriverServerUrl;
        /// <summary>
        /// The sign-in dialogs' language code: "cn" for zh-CN, else "en".
        /// </summary>
        internal static string SignInLanguage;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both sign-in URLs take the same setting.
            SignInPublic.urlRegister = SignInPublic.urlRegisterHttp = ConfigurationManager.AppSettings["SignInApiUrl"];
            DriverServerUrl = ConfigurationManager.AppSettings["DriverServerUrl"];
            AppId = ConfigurationManager.AppSettings["AppId"];

            string lang = Default.ReadDefaultLanguage();
            // Language strings load before any form is built, because the forms read them in their
            // constructors.
            language.GetXMLValue(lang);
            Localization.Load(lang);
            SignInLanguage = lang == "zh-CN" ? "cn" : "en";

            // The sign-in dialog appears only when automatic sign-in fails; if it fails too, Main
            // returns and no window opens.
            if (!SignInLogIn.AutoSignin(Struct.appKey, AppId) && !SignInLogIn.Signin(Struct.appKey, AppId, SignInLanguage))
                return;
            Application.Run(new FormMain());
        }
    }
}
