// Stand-in for the vendor's driver installers (Update_V<version>.exe, setup.exe, HPRTPrinterHelper.exe)
// and for its updater. As an installer it adds a CUPS queue (cups-pdf) for the printer named by the
// -d argument or by printer.txt beside it, prints "Completed!" and exits 0, or prints the error and
// exits 1. With no printer named it is the updater: it records its arguments and exits 0.
using System;
using System.Diagnostics;
using System.IO;

internal static class Program
{
    private static int Main(string[] args)
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        int d = Array.IndexOf(args, "-d");
        string printerFile = Path.Combine(folder, "printer.txt");
        string printer = d >= 0 && d + 1 < args.Length ? args[d + 1] : File.Exists(printerFile) ? File.ReadAllText(printerFile).Trim() : null;
        if (printer == null)
        {
            File.AppendAllText(Path.Combine(folder, "updater.log"), string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
        try
        {
            ProcessStartInfo info = new ProcessStartInfo("lpadmin", "-p \"" + printer + "\" -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd")
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (Process lpadmin = Process.Start(info))
            {
                string error = lpadmin.StandardError.ReadToEnd();
                lpadmin.WaitForExit();
                if (lpadmin.ExitCode != 0)
                    throw new Exception(error.Trim());
            }
            Console.WriteLine("Completed!");
            return 0;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error: installdriver failed: " + ex.Message);
            return 1;
        }
    }
}
