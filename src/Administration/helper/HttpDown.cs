/*
 * Downloads one file over HTTP into a folder under the application base directory, runs what
 * arrived, and reports as a bool whether that worked. HttpDownload, HttpDownloadBluetooth and
 * HttpDownloadSilent all write Executable\Driver_printer.zip and extract it there with
 * Public.UPZipFile, then each runs a different extracted program: an Update_V installer, the
 * HPRTPrinterHelper driver tool, or setup.exe. HttpDownloadUpdate and HttpDownloadExe save an
 * executable directly and start it. Each method calls Public.DeleteDir on its target folder before
 * writing. Exceptions inside each try become false, and some paths also show a tip through
 * Public.Tipsshow.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using Administration.helper;
using ICSharpCode.SharpZipLib.Zip;

namespace Administration.helper
{
    public class HttpDown
    {
        /// <summary>
        /// http下载文件
        /// </summary>
        /// <param name="url">下载文件地址</param>
        public static bool HttpDownload(string url)
        {
            if (!url.Contains("http://") && !url.Contains("https://"))
            {
                url = "http://" + url;
            }
            FileStream stream = null;
            HttpWebResponse response = null;
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "Executable\\";//创建本地文件写入路径
                Directory.CreateDirectory(path);
                string zipFile = path + "Driver_printer.zip";
                if (Directory.Exists(path))
                {
                    Public.DeleteDir(path);
                }
                stream = new FileStream(zipFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                System.Net.HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                response = request.GetResponse() as HttpWebResponse;
                System.IO.Stream s = response.GetResponseStream();

                // Copies the response in chunks of up to 1024 bytes until Read returns 0 at end of
                // stream; n is the count actually read, so a short final chunk writes only those
                // bytes.
                byte[] bytes = new byte[1024];
                int n = s.Read(bytes, 0, bytes.Length);
                while (n > 0)
                {
                    stream.Write(bytes, 0, n);
                    n = s.Read(bytes, 0, bytes.Length);
                }
                // The zip is closed before UPZipFile opens it. The later Close in finally on an
                // already closed stream has no effect.
                stream.Close();
                s.Close();
                if (!Public.UPZipFile(zipFile, path, "PWD"))
                {
                    return false;
                }
                // If several Update_V*.exe files match, only the first one runs, and
                // Directory.GetFiles does not guarantee their order.
                string[] files = Directory.GetFiles(path, "Update_V*.exe");
                if (files.Length == 0)
                {
                    Public.Tipsshow(language.ErrorMsg1);
                    return false;
                }
                //启动安装工具进行安装
                ProcessStartInfo startinfo = new ProcessStartInfo(Path.GetFullPath(files[0]), "/P=" + path + "/D=") { WindowStyle = ProcessWindowStyle.Hidden };
                // Starts that installer with a hidden window, passing the extraction folder after
                // /P=.
                Process pro = Process.Start(startinfo);
                // Blocks the caller until the installer exits; only exit code 0 counts as success.
                pro.WaitForExit(); //等待进程退出
                int exitCode = pro.ExitCode;
                pro.Close();
                pro.Dispose();
                if (exitCode == 0)
                    return true;
                return false;
            }
            catch (Exception)
            {
                // Any failure in download, extraction or launch ends here as false, including an
                // HTTP error status, which GetResponse throws as a WebException.
                return false;
            }
            finally
            {
                // A failed request or read still releases the file and the response.
                if (stream != null) stream.Close();
                if (response != null) response.Close();
            }
        }
        /// <summary>
        /// http下载文件
        /// </summary>
        /// <param name="url">下载文件地址</param>
        public static bool HttpDownloadBluetooth(string url,string com,string Model)
        {
            // Only a value above 0 makes the method return true. Besides the listed codes, -2
            // means extraction failed and -3 means the helper was not found; 0 is set when the
            // helper's output contains the 0x39C installdriver error.
            int tipInfo = -1;//-1请求失败，1下载成功，0下载失败
            if (!url.Contains("http://") && !url.Contains("https://"))
            {
                url = "http://" + url;
            }
            FileStream stream = null;
            HttpWebResponse response = null;
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "Executable\\";//创建本地文件写入路径
                Directory.CreateDirectory(path);
                string zipFile = path + "Driver_printer.zip";
                if (Directory.Exists(path))
                {
                    Public.DeleteDir(path);
                }
                stream = new FileStream(zipFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                System.Net.HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                response = request.GetResponse() as HttpWebResponse;
                System.IO.Stream s = response.GetResponseStream();

                byte[] bytes = new byte[1024];
                int n = s.Read(bytes, 0, bytes.Length);
                while (n > 0)
                {
                    stream.Write(bytes, 0, n);
                    n = s.Read(bytes, 0, bytes.Length);
                }
                stream.Close();
                s.Close();
                if (!Public.UPZipFile(zipFile, path, "PWD"))
                {
                    // Execution continues past this point, so the branches below may replace -2
                    // with -3, 0 or 1.
                    tipInfo = -2;//包解压失败
                }

                string driverpath = path + "HPRTPrinterHelper.exe";
                if (File.Exists(driverpath))
                {
                    // A model whose lower-case name contains ax32 gets the AX32- prefix and keeps
                    // its own case; for example, ax32b becomes AX32-ax32b.
                    if (Model.ToLower().Contains("ax32"))
                    {
                        Model = "AX32-" + Model;
                    }
                    System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                    info.FileName = Path.GetFullPath(driverpath);
                    // For example, Model X1 and com COM3 give: installdriver -d "HPRT-X1" -m X1 -c
                    // COM3 -a.
                    info.Arguments = "installdriver -d \"HPRT-" + Model + "\" -m " + Model + " -c " + com + " -a";
                    info.WorkingDirectory = Path.GetFullPath(path);
                    info.UseShellExecute = false;
                    // Redirecting output requires UseShellExecute to be false. The helper's
                    // console text is what decides tipInfo below.
                    info.RedirectStandardOutput = true;
                    info.CreateNoWindow = true;
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo = info;
                    p.Start();
                    // ReadToEnd runs before WaitForExit so the helper cannot stall on a full
                    // output pipe; it returns once the helper closes its output.
                    string strRst = p.StandardOutput.ReadToEnd();
                    if (strRst.Contains("Error: installdriver failed due to: 0x39C"))
                    {
                        tipInfo = 0;//下载失败
                    }
                    else if (strRst.Contains("Completed!"))
                    {
                        tipInfo = 1;//下载成功
                    }
                    else
                    {
                        // Output that matches neither marker is logged, and tipInfo keeps its
                        // earlier value of -1 or -2.
                        SimpleLog.Log(strRst);
                    }
                    p.WaitForExit();
                    p.StandardOutput.Close();

                }
                else
                {
                    // The helper executable was not among the extracted files.
                    tipInfo = -3;
                }
            }
            catch (Exception err)
            {
                // Unlike the other methods, this one logs the exception message before reporting
                // failure.
                SimpleLog.Log(err.Message);
                tipInfo = -1;//请求失败
            }
            finally
            {
                // A failed request or read still releases the file and the response.
                if (stream != null) stream.Close();
                if (response != null) response.Close();
            }
            // Logs the model and its final status code for every outcome; the return line then
            // maps that code to a bool.
            SimpleLog.Log(string.Format("{0} 安装蓝牙返回的状态{1}", Model, tipInfo), "");
            return tipInfo > 0;
        }
        /// <summary>
        /// http静默下载文件(旧驱动)
        /// </summary>
        /// <param name="url">下载文件地址</param>
        public static bool HttpDownloadSilent(string url, string Model)
        {
            if (!url.Contains("http://") && !url.Contains("https://"))
            {
                url = "http://" + url;
            }
            FileStream stream = null;
            HttpWebResponse response = null;
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "Executable\\";//创建本地文件写入路径
                Directory.CreateDirectory(path);
                string zipFile = path + "Driver_printer.zip";
                if (Directory.Exists(path))
                {
                    Public.DeleteDir(path);
                }
                stream = new FileStream(zipFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                System.Net.HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                response = request.GetResponse() as HttpWebResponse;
                System.IO.Stream s = response.GetResponseStream();

                byte[] bytes = new byte[1024];
                int n = s.Read(bytes, 0, bytes.Length);
                while (n > 0)
                {
                    stream.Write(bytes, 0, n);
                    n = s.Read(bytes, 0, bytes.Length);
                }
                stream.Close();
                s.Close();
                if (!Public.UPZipFile(zipFile, path, "PWD"))
                {
                    return false;
                }

                // Extraction failure or a missing setup.exe gives false. Otherwise the result is
                // true once setup exits.
                string driverpath = path + "setup.exe";

                if (File.Exists(driverpath))
                {
                    System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                    info.WindowStyle = ProcessWindowStyle.Hidden;
                    info.FileName = Path.GetFullPath(driverpath);
                    // setup.exe gets /q and a hidden window, and is started through the shell.
                    info.Arguments = "/q";
                    info.UseShellExecute = true;
                    using (Process p = new Process())
                    {
                        p.StartInfo = info;
                        p.Start();
                        // Waits for setup to finish but never reads its exit code, so any exit
                        // leads to true.
                        p.WaitForExit();
                    }
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // A failed request or read still releases the file and the response.
                if (stream != null) stream.Close();
                if (response != null) response.Close();
            }
        }
        /// <summary>
        /// http下载文件
        /// </summary>
        /// <param name="url">下载文件地址</param>
        public static bool HttpDownloadUpdate(string url)
        {
            // The target is Change\Administration_U.exe under the base directory; currentPath is
            // its folder, and Exe rebuilds the same full path from it.
            string path = AppDomain.CurrentDomain.BaseDirectory + "Change\\Administration_U.exe";//创建本地文件写入路径
            string currentPath = Path.GetDirectoryName(path);
            Directory.CreateDirectory(currentPath);
            string Exe = currentPath + "\\" + Path.GetFileName(path);
            // These steps run outside the try, so an exception from creating or clearing the
            // folder reaches the caller instead of becoming false.
            if (Directory.Exists(currentPath))
            {
                Public.DeleteDir(currentPath);
            }
            FileStream stream = null;
            HttpWebResponse response = null;
            try
            {
                stream = new FileStream(Exe, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                System.Net.HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                response = request.GetResponse() as HttpWebResponse;
                System.IO.Stream s = response.GetResponseStream();
                byte[] bytes = new byte[1024];
                int n = s.Read(bytes, 0, bytes.Length);
                while (n > 0)
                {
                    stream.Write(bytes, 0, n);
                    n = s.Read(bytes, 0, bytes.Length);
                }
                stream.Close();
                s.Close();
                //启动更新程序
                ProcessStartInfo startinfo = new ProcessStartInfo(Path.GetFullPath(Exe), "/P=" + path + "/D=") { WindowStyle = ProcessWindowStyle.Hidden };
                // The updater gets its own path after /P= and is not awaited. Application.Exit
                // then closes the application's forms and message loops, and the method returns
                // true as soon as the start call returns.
                Process pro = Process.Start(startinfo);
                Application.Exit();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // A failed request or read still releases the file and the response.
                if (stream != null) stream.Close();
                if (response != null) response.Close();
            }
        }
        /// <summary>
        /// http下载文件
        /// </summary>
        /// <param name="url">下载文件地址</param>
        public static bool HttpDownloadExe(string url)
        {
            // Downloads to temp\Administration_temp.exe. Unlike HttpDownloadUpdate, this method
            // waits for the program and treats exit code 0 as success.
            string path = AppDomain.CurrentDomain.BaseDirectory + "temp\\Administration_temp.exe";//创建本地文件写入路径
            string currentPath = Path.GetDirectoryName(path);
            Directory.CreateDirectory(currentPath);
            string Exe = currentPath + "\\" + Path.GetFileName(path);
            if (Directory.Exists(currentPath))
            {
                Public.DeleteDir(currentPath);
            }
            FileStream stream = null;
            HttpWebResponse response = null;
            try
            {
                stream = new FileStream(Exe, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                System.Net.HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                response = request.GetResponse() as HttpWebResponse;
                System.IO.Stream s = response.GetResponseStream();
                byte[] bytes = new byte[1024];
                int n = s.Read(bytes, 0, bytes.Length);
                while (n > 0)
                {
                    stream.Write(bytes, 0, n);
                    n = s.Read(bytes, 0, bytes.Length);
                }
                stream.Close();
                s.Close();
                //启动更新程序
                ProcessStartInfo startinfo = new ProcessStartInfo(Path.GetFullPath(Exe), "/P=" + path + "/D=") { WindowStyle = ProcessWindowStyle.Hidden };
                Process pro = Process.Start(startinfo);
                pro.WaitForExit(); //等待进程退出
                int exitCode = pro.ExitCode;
                pro.Close();
                pro.Dispose();
                if (exitCode == 0)
                    return true;
                return false;
            }
            catch (Exception)
            {
                // When the url's last path segment is winPCap-setup.exe, a failure returns false
                // quietly; for any other file the ErrorMsg1 tip is shown first.
                if (Path.GetFileName(url) != "winPCap-setup.exe")
                {
                    Public.Tipsshow(language.ErrorMsg1);
                }
                return false;
            }
            finally
            {
                // A failed request or read still releases the file and the response.
                if (stream != null) stream.Close();
                if (response != null) response.Close();
            }
        }
    }
}
