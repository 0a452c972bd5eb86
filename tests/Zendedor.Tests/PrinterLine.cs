/*
 * Creates a linked pseudo-terminal pair with socat, lets the code under test open one end by path,
 * and collects everything that arrives at the other end. A background thread appends the incoming
 * bytes to a shared buffer, and Read polls that buffer until it ends with the expected text.
 * Dispose stops socat.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Zendedor.Tests
{
    /// <summary>
    /// A stand-in printer line: a pty pair from socat. The service object opens Port; what it
    /// writes is read at the other end.
    /// </summary>
    internal sealed class PrinterLine : IDisposable
    {
        private readonly Process socat;
        /// <summary>
        /// Written by the reader thread and read by Read; every access locks on the builder itself.
        /// </summary>
        private readonly StringBuilder received = new StringBuilder();
        internal readonly string Port;

        internal PrinterLine(string port)
        {
            Port = port;
            Directory.CreateDirectory(Path.GetDirectoryName(port));
            // Leftover links are removed first, so the wait below cannot see links from an earlier
            // run.
            File.Delete(port);
            File.Delete(port + ".out");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + port + ".out") { UseShellExecute = false });
            // Polls for both links for up to 5 seconds (100 × 50 ms); if they never appear,
            // opening the .out end below throws.
            for (int i = 0; i < 100 && !(File.Exists(port) && File.Exists(port + ".out")); i++)
                Thread.Sleep(50);
            FileStream other = new FileStream(port + ".out", FileMode.Open, FileAccess.Read);
            new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                int n;
                try
                {
                    // The loop ends when Read returns 0, and the IOException raised when socat is
                    // killed is swallowed. The thread is a background thread, so it never keeps
                    // the test process alive.
                    while ((n = other.Read(buffer, 0, buffer.Length)) > 0)
                        lock (received)
                            received.Append(Encoding.ASCII.GetString(buffer, 0, n));
                }
                catch (IOException) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Each default line gets its own directory under the temp path, so lines made by different
        /// tests never share a path.
        /// </summary>
        internal PrinterLine() : this(Path.Combine(Path.GetTempPath(), "zendedor-line-" + Guid.NewGuid().ToString("N"), "printer"))
        {
        }

        /// <summary>What arrived, once it ends with the expected text or after five seconds.</summary>
        internal string Read(string end)
        {
            // The text is never cleared, so end must match the tail of everything written since
            // construction. On timeout the method still returns what arrived, so a failing
            // assertion shows the actual text.
            for (int i = 0; i < 100; i++)
            {
                lock (received)
                    if (received.ToString().EndsWith(end))
                        break;
                Thread.Sleep(50);
            }
            lock (received)
                return received.ToString();
        }

        public void Dispose()
        {
            // Kill is only attempted while socat is still running.
            if (!socat.HasExited)
                socat.Kill();
        }
    }
}
