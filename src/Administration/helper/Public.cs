/*
 * Static helpers: zip extraction with an optional password that skips entries resolving outside
 * the target folder, local printer listing, a phone-number format check, SHA-1 hex digests, a
 * sorted key=value string for signing, a modal popup, a ten-digit timestamp and emptying a folder.
 * None of them keep state between calls; the only static field is the phone pattern.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using Administration.Forms;

namespace Administration.helper
{
    public class Public
    {
        /// <summary>
        /// 解压
        /// </summary>
        public static bool UPZipFile(string fileToUnZip, string zipedFolder, string password)
        {
            // Stays false unless extraction runs to its end without throwing.
            bool result = false;
            try
            {
                result = UPZipFileByPassword(fileToUnZip, zipedFolder, password);
            }
            catch (Exception)
            {
                // Any exception, such as a missing file, a bad password or a write error, is
                // reported as false rather than passed on.
                result = false;
            }

            return result;
        }
        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="TargetFile">解压文件</param>
        /// <param name="fileDir">解压目录</param>
        /// <param name="password">密</param>
        private static bool UPZipFileByPassword(string TargetFile, string fileDir, string password)
        {
            bool result = true;
            ZipInputStream stream = null;
            FileStream fileWriter = null;
            try
            {
                // The path is trimmed first, so leading or trailing spaces in the argument are
                // ignored.
                stream = new ZipInputStream(File.OpenRead(TargetFile.Trim()));

                ZipEntry entry;
                string path = fileDir, parentFolder = "";
                // A null or empty password leaves the stream's password unset.
                if (!String.IsNullOrEmpty(password)) stream.Password = password;
                while ((entry = stream.GetNextEntry()) != null)
                {
                    // Skips entries that would land outside the target, e.g. folder C:\out with
                    // entry ..\x.txt resolves to C:\x.txt and is not written.
                    if (!IsEntryInsideFolder(fileDir, entry.Name))
                    {
                        continue;
                    }
                    // Keeps only the first path segment with its backslash: a\b gives "a\", while
                    // a stays "a".
                    parentFolder = Path.GetDirectoryName(entry.Name);
                    if (parentFolder.IndexOf('\\') >= 0)
                    {
                        parentFolder = parentFolder.Substring(0, parentFolder.IndexOf('\\') + 1);
                    }
                    string directoryName = Path.GetDirectoryName(entry.Name);
                    string fileName = Path.GetFileName(entry.Name);
                    // Entries in subfolders get their folders created under fileDir before any
                    // file is written.
                    if (directoryName != "")
                    {
                        path = fileDir + "\\" + directoryName;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                    }
                    else if (directoryName == "" && fileName != "")
                    {
                        // Entries at the archive root are written straight into fileDir.
                        path = fileDir; 
                    }
                    else if (directoryName != "" && fileName != "")
                    {
                        if (directoryName.IndexOf("\\") > 0)
                        {
                            path = fileDir + "\\" + directoryName;
                        }
                    }
                    // True for entries one level deep, e.g. a\f.txt gives "a" for both and path
                    // fileDir\a; a\b\f.txt gives "a\b" and "a\", so the path set above is kept.
                    if (directoryName == parentFolder)
                    {
                        path = fileDir + "\\" + parentFolder;
                    }


                    // Folder entries have an empty file name, so nothing is written for them.
                    if (fileName != String.Empty)
                    {
                        // File.Create overwrites a file of the same name that already exists.
                        fileWriter = File.Create(path + "\\" + fileName);
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Read returns the bytes of the current entry only, and 0 at its end,
                            // which ends the copy.
                            size = stream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                fileWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Each file is closed before the next entry is read; the finally block
                        // closes it again only after a failure.
                        fileWriter.Close();
                    }
                }
                if (stream != null)
                {
                    stream.Close();
                }
                return result;
            }
            catch (Exception op)
            {
                result = false;
                throw op;
            }
            finally
            {
                // A failure mid-way, such as a wrong password, still releases the archive and the
                // file being written.
                if (fileWriter != null) fileWriter.Close();
                if (stream != null) stream.Close();
                // Forces collections after every run, successful or not.
                GC.Collect();
                GC.Collect(1);
            }

        }

        private static bool IsEntryInsideFolder(string folder, string entryName)
        {
            // A null or empty folder means the current directory; both sides are made absolute so
            // .. segments are resolved before comparing.
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The trailing separator keeps a sibling such as C:\output from passing as inside
                // C:\out.
                root += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            // Case-insensitive, as Windows paths are.
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 获取本机打印机列表
        /// </summary>
        public static List<String> InitLocalprinter()
        {
            return LocalPrinter.GetLocalPrinters();
        }
        /// <summary>
        /// Each alternative matches 11 characters and is anchored only at the end; the length test
        /// below makes it cover the whole string.
        /// </summary>
        static string phonePattern = "19\\d{9}$|15[0-35-9]\\d{8}$|13[0-35-9]\\d{8}$|18[0135-9]\\d{8}$|17[0135-9]\\d{8}$|14[0135-9]\\d{8}$";
        /// <summary>
        /// 验证手机号码格式是否正确
        /// </summary>
        public static bool IsPhoneNumber(string phonenumber)
        {
            try
            {
                // E.g. 13812345678 matches, 13412345678 fails on its third digit, and any length
                // other than 11 returns false.
                if (phonenumber.Length == 11)
                {
                    return System.Text.RegularExpressions.Regex.IsMatch(phonenumber, phonePattern);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // A null argument throws on Length and ends here as false.
                return false;
            }
        }
        
        public static string SHA(string content)
        {
            // Lower-case form of the UTF-8 digest, 40 hex digits.
            return SHA1(content, Encoding.UTF8).ToLower();
        }
        public static string SHA1(string content, Encoding encode)
        {
            try
            {
                SHA1 sha1 = new SHA1CryptoServiceProvider();
                byte[] bytes_in = encode.GetBytes(content);
                byte[] bytes_out = sha1.ComputeHash(bytes_in);
                sha1.Dispose();
                // BitConverter gives upper-case pairs split by dashes; removing the dashes leaves
                // 40 characters.
                string result = BitConverter.ToString(bytes_out);
                result = result.Replace("-", "");
                return result;
            }
            catch (Exception ex)
            {
                // The original exception is not kept; only its message is carried in the new one.
                throw new Exception("SHA1加密出错：" + ex.Message);
            }
        }
        /// <summary>
        /// 获取请求对象的签名
        /// </summary>
        public static string GetSignContent(IDictionary<string, string> parameters)
        {
            // 第一步：把字典按Key的字母顺序排序
            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
            // Keys come in the order of the default string comparer, e.g. {b:"2", a:"1"} gives
            // "a=1&b=2".
            IEnumerator<KeyValuePair<string, string>> dem = sortedParams.GetEnumerator();

            // 第二步：把所有参数名和参数值串在一起
            StringBuilder query = new StringBuilder("");
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                // Pairs with an empty key are left out; values are appended as they are, with no
                // escaping.
                if (!string.IsNullOrEmpty(key))
                {
                    query.Append(key).Append("=").Append(value).Append("&");
                }
            }
            // Drops the trailing ampersand left by the loop.
            string content = query.ToString().Substring(0, query.Length - 1);

            return content;
        }

        /// <summary>
        /// 提升显示层
        /// </summary>
        public static bool Tipsshow(string str)
        {
            using (FormPopup popup = new FormPopup(str))
            {
                popup.StartPosition = FormStartPosition.CenterParent;
                // Modal; any result other than OK, including closing the popup, returns false.
                if (popup.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 阿里云时间戳
        /// </summary>
        public static string GettimeStamp(DateTime now)
        {
            // The epoch is converted to local time, so now is expected to be local time too.
            DateTime date = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));

            long lTime = (long)(now - date).TotalMilliseconds;// 相差毫秒数

            // Keeps the first ten digits of the millisecond count, i.e. whole seconds while the
            // count has 13 digits: 1234567890123 gives "1234567890".
            return lTime.ToString().Substring(0,10);
        }
        /// <summary>
        /// 删除源文件及其子文件夹中所有文件和文件夹.(源文件夹本身仍保留)
        /// </summary>
        /// <param name="srcPath">源文件夹</param>
        public static  void DeleteDir(string srcPath)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(srcPath);
                FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录  
                foreach (FileSystemInfo i in fileinfo)
                {
                    // Subfolders are removed with their whole content, and files are deleted one
                    // by one; the folder itself stays.
                    if (i is DirectoryInfo)            //判断是否文件夹  
                    {
                        DirectoryInfo subdir = new DirectoryInfo(i.FullName);
                        subdir.Delete(true);          //删除子目录和文件  
                    }
                    else
                    {
                        File.Delete(i.FullName);      //删除指定文件  
                    }
                }
            }
            catch (Exception)
            {
                // The first failure stops the loop, so entries after it are left in place.
                throw;
            }
        }

    }
}
