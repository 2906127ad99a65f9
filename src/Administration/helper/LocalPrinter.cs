/*
 * Reports printer names: the default comes from one shared PrintDocument's settings, and the
 * installed printers are copied from PrinterSettings.InstalledPrinters into a new list on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Administration.helper
{
    public class LocalPrinter
    {

        /// <summary>
        /// Created once with the type, so every DefaultPrinter call reads this same instance.
        /// </summary>
        static PrintDocument fPrintDocument = new PrintDocument();
        // 返回默认
        public static String DefaultPrinter()
        {
            return fPrintDocument.PrinterSettings.PrinterName;
        }

        // 获取全部打印机
        public static List<String> GetLocalPrinters()
        {
            List<String> LocalPrinters = new List<string>();

            foreach (String fPrinterName in PrinterSettings.InstalledPrinters)
            {
                LocalPrinters.Add(fPrinterName);
            }
            return LocalPrinters;
        }
    }
}
