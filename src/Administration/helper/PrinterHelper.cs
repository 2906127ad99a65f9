/*
 * Wraps winspool calls that open a printer, show its property dialogs, read its status code and
 * count its queued jobs, and maps status codes to localized messages. Methods that touch a printer
 * open a handle with OpenPrinter, call one or two winspool functions, then close it, so no handle
 * outlives a call. GetPrinterStatusCodeInt produces the code that CheckIsEnable and
 * GetPrinterStatusMessage take, and CheckIsEnable calls GetTaskNumber itself. Sized reads use two
 * calls: the first asks for the size, then an unmanaged buffer of that size is filled and freed.
 */
using System;
using System.Drawing.Printing;
using System.Printing;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Interop;

namespace Administration.helper
{
    public class PrinterHelper
    {
        #region 成员

        /// <summary>
        /// Sequential layout so it can be passed by ref to OpenPrinter; a null data type and a zero
        /// device-mode pointer leave both at the printer's own settings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct structPrinterDefaults
        {
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pDatatype;

            public IntPtr pDevMode;

            [MarshalAs(UnmanagedType.I4)]
            public int DesiredAccess;
        }

        #region Structure

        /// <summary>
        /// Field order and types must match the native level 2 layout exactly, because the
        /// GetPrinter buffer is copied into it by PtrToStructure; only Status is read here.
        /// </summary>
        public struct PRINTER_INFO_2
        {
            public string pServerName;
            public string pPrinterName;
            public string pShareName;
            public string pPortName;
            public string pDriverName;
            public string pComment;
            public string pLocation;
            public IntPtr pDevMode;
            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }

        #endregion Structure

        #endregion

        #region API

        /// <summary>
        /// This overload takes the defaults structure and is used by the two dialog methods.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinter",
            SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = false,
            CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
        internal static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPTStr)] string printerName, out IntPtr phPrinter, ref structPrinterDefaults pd);

        /// <summary>
        /// This overload passes the defaults as a raw pointer; the status read passes IntPtr.Zero
        /// so no defaults are sent.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinter", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr hPrinter, IntPtr pDefault);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = false,
            CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
        internal static extern bool ClosePrinter(IntPtr phPrinter);

        /// <summary>
        /// Its int result is ignored by the caller below.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "PrinterProperties")]
        public static extern int PrinterProperties(IntPtr hwnd, IntPtr hPrinter);

        /// <summary>
        /// Bound to the ANSI entry point, which is why the device name is marshalled as LPStr.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesA", SetLastError = true, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        internal static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter,
            [MarshalAs(UnmanagedType.LPStr)] string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, int fMode);

        [DllImport("winspool.Drv", EntryPoint = "GetJob")]
        internal static extern bool GetJob(IntPtr phPrinter);

        /// <summary>
        /// Called once with a null buffer to learn the size, then again to fill the buffer.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "GetPrinter", SetLastError = true, ExactSpelling = false)]
        private static extern bool GetPrinter(IntPtr hPrinter, int dwLevel, IntPtr pPrinter, int cbBuf, out int pcbNeeded);

        /// <summary>
        /// Used with the same size-then-fill pattern; pcReturned carries the number of jobs read.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "EnumJobs", CharSet = CharSet.Auto)]
        public static extern int EnumJobs(IntPtr
            hPrinter, int FirstJob, int NoJobs, int Level,
            IntPtr pInfo, int cdBuf, out int pcbNeeded, out int pcReturned);

        #endregion

        #region 方法

        /// <param name="win">父窗体</param>
        public static void OpenPrinter(string printerName, Window win)
        {
            // Stays zero when OpenPrinter fails, in which case nothing is shown or closed.
            IntPtr handle = IntPtr.Zero;  // 打开设备时返回一个句柄，通常在打开其它窗体前使用此句柄
            structPrinterDefaults defaults = new structPrinterDefaults();

            defaults.pDatatype = null;
            defaults.pDevMode = IntPtr.Zero;
            // The access rights are an OR of flag bits; the zero term adds nothing, so the mask is
            // 0x0C.
            defaults.DesiredAccess = 0x00000000 | 0x00000004 | 0x00000008;

            // 打开打印机驱动，获取打印机句柄
            if (OpenPrinter(printerName, out handle, ref defaults))
            {
                // 打开打印机属性窗口
                PrinterProperties(new WindowInteropHelper(win).Handle, handle);
                // Closed only on the success path, since a failed open gives no handle to release.
                ClosePrinter(handle);
            }
        }

        /// <summary>
        /// Unlike the method above, DesiredAccess stays at its default of 0.
        /// </summary>
        public static void OpenPrinterProperties(string printerName)
        {
            IntPtr handle = IntPtr.Zero;  // 打开设备时返回一个句柄，通常在打开其它窗体前使用此句柄
            structPrinterDefaults defaults = new structPrinterDefaults();

            defaults.pDatatype = null;
            defaults.pDevMode = IntPtr.Zero;

            // 打开打印机驱动，获取打印机句柄
            if (OpenPrinter(printerName, out handle, ref defaults))
            {
                // The owner is a new Window that is never shown; its interop handle is zero until
                // the window is created, so the dialog gets no owner.
                DocumentProperties(new WindowInteropHelper(new Window()).Handle, handle, printerName, IntPtr.Zero, IntPtr.Zero, (2 | 4 | 8));
                ClosePrinter(handle);
            }
        }

        /// <summary>
        /// Returns -1 when the printer cannot be opened, the size query reports zero bytes, or the
        /// filling call fails; otherwise the raw Status value as an int.
        /// </summary>
        public static int GetPrinterStatusCodeInt(string printerName)
        {
            int intStatusCodeValue = -1;
            IntPtr handle;

            if (OpenPrinter(printerName, out handle, IntPtr.Zero))
            {
                int cbNeeded = 0;
                // This first call has no buffer and is expected to fail; only the size it writes
                // to cbNeeded is used.
                bool bSuccess = GetPrinter(handle, 2, IntPtr.Zero, 0, out cbNeeded);
                if (cbNeeded > 0)
                {
                    // The buffer also holds the strings the structure points to, so it must stay
                    // allocated until PtrToStructure has copied them.
                    IntPtr pAddr = Marshal.AllocHGlobal(cbNeeded);
                    bSuccess = GetPrinter(handle, 2, pAddr, cbNeeded, out cbNeeded);
                    if (bSuccess)
                    {
                        PRINTER_INFO_2 pinfo2 = (PRINTER_INFO_2)Marshal.PtrToStructure(pAddr, typeof(PRINTER_INFO_2));
                        // Status is a bit mask, so several conditions can be set at once, e.g.
                        // 0x10 | 0x80 gives 0x90.
                        intStatusCodeValue = Convert.ToInt32(pinfo2.Status);
                    }
                    // Freed whether or not the second call succeeded.
                    Marshal.FreeHGlobal(pAddr);
                }
                ClosePrinter(handle);
            }

            return intStatusCodeValue;
        }

        /// <summary>
        /// 打印机工作是否正常可用
        /// </summary>
        public static bool CheckIsEnable(string printername, int intStatusCodeValue)
        {
            // 没有需要打印的任务，直接返回
            if (PrinterHelper.GetTaskNumber(printername) == 0)
            {
                // An empty queue counts as usable whatever the status is; a -1 from GetTaskNumber
                // is not zero and falls through to the status test.
                return true;
            }
            // 返回任务状态成功的条件，打印机状态可以打印
            else if (intStatusCodeValue == 0x00008000 || intStatusCodeValue == 0x00000400 || intStatusCodeValue == 0x00004000)
            {
                // Only these three exact values pass, the ones the switch below labels as
                // initialising, printing and processing. With jobs queued, status 0x400 returns
                // true, while status 0 or any combination of bits such as 0x600 returns false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches whole values only, so a mask with more than one bit set, e.g. 0x90, and the -1
        /// failure code both end in the Unknown text; each message is read from a static member of
        /// language.
        /// </summary>
        public static string GetPrinterStatusMessage(int intStatusCodeValue)
        {
            string strStatusCode = string.Empty;

            switch (intStatusCodeValue)
            {
                case 0://准备就绪
                    strStatusCode = language.Ready; // "准备就绪";
                    break;
                case 0x00000200://繁忙
                    strStatusCode = language.Busy; // "打印机繁忙";
                    break;
                case 0x00400000:
                    strStatusCode = language.Opened; // "打印机盖子已打开";
                    break;
                case 0x00000002://错误
                    strStatusCode = language.PrinterError; // "打印机错误";
                    break;
                case 0x00008000://初始化
                    strStatusCode = language.Initialization; // "正在进行打印机初始化";
                    break;
                case 0x00000100://输出
                    strStatusCode = language.Outputing; // "打印机正在输出一个任务";
                    break;
                case 0x00000020://手动输纸
                    strStatusCode = language.ManualPaperFeeding; // "打印机需要手动给纸";
                    break;
                case 0x00040000://无墨粉 
                    strStatusCode = language.NoToner; // "缺少墨粉";
                    break;
                case 0x00001000://不可用
                    strStatusCode = language.NotAvailable; // "打印机无法使用";
                    break;
                case 0x80://脱机
                    strStatusCode = language.Offline; // "打印机当前处于脱机状态";
                    break;
                case 0x00200000:
                    strStatusCode = language.OutOfMemory; // "打印机内存不足：无法处理打印作业，请减少文档内的字体数量。";
                    break;
                case 0x00000800:
                    strStatusCode = language.OutputPortFull; // "打印机的输出端口已满，端口处于关闭状态";
                    break;
                case 0x00080000://页错误无法打印
                    strStatusCode = language.CanNotPrint; // "无法打印当前页面";
                    break;
                case 0x00000008://纸
                    strStatusCode = language.PaperStopper; // "有纸张卡住";
                    break;
                case 0x00000010://纸
                    strStatusCode = language.PaperOut; // "打印机缺纸";
                    break;
                case 0x40://缺纸
                    strStatusCode = language.PaperProblem; // "纸张错误";
                    break;
                case 0x00000001://暂停
                    strStatusCode = language.Suspend; // "打印机已经被暂停使用";
                    break;
                case 0x00000004://正在删除1
                    strStatusCode = language.Deleting; // "正在删除一个任务";
                    break;
                case 0x00000400://正在打印
                    strStatusCode = language.PrintNow; // "正在打印";
                    break;
                case 0x00004000://正在处理3
                    strStatusCode = language.Processing; // "正在处理打印任务";
                    break;
                case 0x00020000://碳粉低
                    strStatusCode = language.TonerLow; // "碳粉不足";
                    break;
                case 0x00100000://用户干预
                    strStatusCode = language.UserInterventionRequired; // "用户干预：请读取打印机说明。";
                    break;
                case 0x20000000:
                    strStatusCode = language.PrintDiagnosticsTitleStatus; //暂不能支持检测此状态
                    break;
                case 0x00010000://更多驱动加热 
                    strStatusCode = language.Heating; // "正在加热";
                    break;
                default:
                    strStatusCode = language.Unknown; // "未知状态：请查询打印机用户手册";
                    break;
            }
            return strStatusCode;
        }

        /// <summary>
        /// 获取指定打印机的任务数
        /// </summary>
        /// <param name="printerName">指定打印机的名称</param>
        public static int GetTaskNumber(string printerName)
        {
            // Not checked after OpenPrinter; only the close at the end tests it for zero.
            IntPtr handle;

            int iFirstPrintTask = 0;
            // Caps the count at 127 jobs starting from index 0, so a longer queue reports at most
            // 127.
            int NoPrintTask = 0x0000007f;//包括打印,暂停,错误暂未获取到信息
            int needBytes;
            // Overwritten by the out parameter of each EnumJobs call.
            int taskNum = -1;

            PrinterHelper.OpenPrinter(printerName, out handle, IntPtr.Zero);
            // Level 1 with no buffer only reports the bytes needed in needBytes.
            PrinterHelper.EnumJobs(handle, iFirstPrintTask, NoPrintTask, 1, IntPtr.Zero, 0, out needBytes, out taskNum);
            IntPtr ptrbuffer = Marshal.AllocHGlobal(needBytes);
            // The second call fills the buffer and sets taskNum to the number of jobs returned.
            PrinterHelper.EnumJobs(handle, iFirstPrintTask, NoPrintTask, 1, ptrbuffer, needBytes, out needBytes, out taskNum);
            // The job records are never read; only the count is kept.
            Marshal.FreeHGlobal(ptrbuffer);
            if (handle != IntPtr.Zero)
            {
                ClosePrinter(handle);
            }

            return taskNum;
        }

        #endregion
    }
}
