using System;
using System.IO;

/// <summary>
/// Appends timestamped lines to Administration.log beside the exe; a failure to write is ignored.
/// </summary>
public static class SimpleLog
{
    private static readonly object sync = new object();
    public static string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Administration.log");

    public static void Log(string message)
    {
        Log(message, "");
    }

    public static void Log(Exception ex)
    {
        Log(ex.ToString(), "");
    }

    public static void Log(string message, string category)
    {
        try
        {
            lock (sync)
            {
                File.AppendAllText(LogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}{3}", DateTime.Now, category, category == "" ? "" : " ", message) + Environment.NewLine);
            }
        }
        catch { }
    }
}
