using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace Administration.helper
{
    public class Uninstall
    {
        /// <summary>
        /// 卸载驱动函数所在的动态链接库函数声明（导出的驱动卸载动态链接库函数成功返回0）
        /// </summary>
        [DllImport("DriverUninstall.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int UnInstallDriver(string printername);
        /// <summary>
        /// 获取指定打印机的驱动的版本号
        /// </summary>
        /// <param name="strPrinterName">指定的打印机，如：HPRT4B001A0490</param>
        /// <param name="version">输出的驱动版本号如:1.0.9.26</param>
        /// <param name="len">输出字符串配的长度</param>
        /// <returns>小于0表示失败；等于0表示版本号无效；大于0表示版本号有效</returns>
        [DllImport("DriverUninstall.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetDriverVersion(string strPrinterName, StringBuilder version, int len);
        /// <summary>
        /// 获取要卸载的驱动的注册码
        /// </summary>
        /// <param name="displayName">赖以判断是否为指定卸载驱动的名字</param>
        public static string GetProductCode(string displayName)
        {
            string productCode = string.Empty;
            string uninstallKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            string uninstallKeyUpdate = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            RegistryKey hklm = Registry.LocalMachine;
            // The 32-bit view under Wow6432Node is searched, or the plain key on a system that has
            // no such view. It is only read, so no rights to change HKLM are needed.
            RegistryKey uninstallRoot = hklm.OpenSubKey(uninstallKeyUpdate) ?? hklm.OpenSubKey(uninstallKeyName);
            foreach (string skName in uninstallRoot.GetSubKeyNames())
            {
                RegistryKey sk = uninstallRoot.OpenSubKey(skName);
                try
                {
                    // Subkeys without DisplayName throw here and are skipped by the empty catch.
                    string d = sk.GetValue("DisplayName").ToString();
                    // Substring match; the first matching subkey wins.
                    if (d.Contains(displayName))
                    {
                        string str = sk.GetValue("UninstallString").ToString();
                        // Returns the text between the braces, e.g. "MsiExec.exe /X{id}" yields
                        // "id". An empty result means no match.
                        string[] newInstall = str.Split(new char[2] { '{', '}' });
                        productCode = newInstall[1];
                        uninstallRoot.Close();
                        return productCode;
                    }
                }
                catch { }
                finally
                {
                    sk?.Close();
                }
            }
            uninstallRoot.Close();
            return productCode;
        }
        public static void UninstallByProductCode(string productCode)
        {
            System.Diagnostics.Process.Start("MsiExec.exe", "/X{" + productCode + "}");
        }
    }
}
