/*
 * Reports whether the file version of Administration.exe in the application folder differs from a
 * given version string; any failure counts as no update.
 */
using Newtonsoft.Json;
using System.IO;

namespace Administration.helper
{
    public class Update
    {
        public static bool CheckUpdate(string cfgServer)
        {
            try
            {
                string programVersion = GetVersion(System.AppDomain.CurrentDomain.BaseDirectory + "\\Administration.exe");

                if (programVersion!=cfgServer)
                {
                    return true;
                }


            }
            catch { }
            return false;
        }

        private static string GetVersion(string path)
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(path).FileVersion;
        }
    }
}
