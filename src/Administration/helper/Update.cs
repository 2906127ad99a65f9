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
                string pver = GetVersion(System.AppDomain.CurrentDomain.BaseDirectory + "\\Administration.exe");

                if (pver!=cfgServer)
                {
                    return true;
                }


            }
            catch { }
            return false;
        }

        private static string GetVersion(string path)
        {
            string resoult = string.Empty;
            System.Diagnostics.FileVersionInfo TheFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);
            resoult = TheFileVersionInfo.FileVersion;
            return resoult;
        }
    }
}
