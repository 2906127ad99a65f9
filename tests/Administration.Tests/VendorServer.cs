/*
 * Runs the Python vendor stub as a child process shared by a test collection and captures its
 * standard output, so tests can pick printed verification codes out of it. The constructor starts
 * the process, points HPRT_DEVICE_LIST at the stub device list, and waits for the port to accept
 * connections. Dispose kills the process, and Lp runs any command and returns its output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Administration.Tests
{
    /// <summary>
    /// Starts stubs/vendor_server.py on 127.0.0.1:8766 for the tests and reads the verification
    /// codes it prints; CUPS must run (test.sh starts it).
    /// </summary>
    public sealed class VendorServer : IDisposable
    {
        public const string Url = "http://127.0.0.1:8766";
        /// <summary>
        /// Five levels up from the test output folder, which is the directory holding stubs/.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        private readonly Process server;
        private readonly List<string> lines = new List<string>();

        public VendorServer() : this(8766, "1.0.0.0") { }

        /// <summary>
        /// A server on that port whose drivers.json names that program version.
        /// </summary>
        internal VendorServer(int port, string version)
        {
            // The -u flag makes Python unbuffered, so each printed line reaches OutputDataReceived
            // at once.
            server = Process.Start(new ProcessStartInfo("python3", $"-u stubs/vendor_server.py --port {port} --version {version}")
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The handler runs on a reader thread and gets null at end of stream, hence the lock
            // and the empty-string fallback.
            server.OutputDataReceived += (s, e) => { lock (lines) lines.Add(e.Data ?? ""); };
            server.BeginOutputReadLine();
            Environment.SetEnvironmentVariable("HPRT_DEVICE_LIST", Path.Combine(Root, "stubs", "devices.txt"));
            // Polls up to 100 times at 100 ms, about ten seconds; if the port never opens, the
            // constructor still returns.
            for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);
        }

        private static bool Listening(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        /// <summary>
        /// The last verification code printed for the account.
        /// </summary>
        public string Code(string account)
        {
            lock (lines)
                return lines.Last(l => l.StartsWith("verification code for " + account + ":")).Split(' ').Last();
        }

        public static string Lp(string command, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(command, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                // Reading stdout to the end before WaitForExit keeps a full pipe from stalling the
                // child.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    /// <summary>
    /// xUnit builds one VendorServer for all tests in this collection and disposes it after them.
    /// </summary>
    [CollectionDefinition("vendor server")]
    public class VendorServerCollection : ICollectionFixture<VendorServer> { }
}
