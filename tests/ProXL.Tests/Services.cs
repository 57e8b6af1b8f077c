using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ProXL.Tests
{
    /// <summary>
    /// The stand-in servers (stubs/Services, as the solution builds them) on a free loopback port,
    /// with MS.Programs' service addresses pointing at them.
    /// </summary>
    public sealed class StandInServices : IDisposable
    {
        private readonly Process _process;

        public StandInServices()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}/";
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "Services", "bin", "Debug", "net48", "Services.exe"));
            _process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port}") { UseShellExecute = false, RedirectStandardOutput = true });
            // It says its address once it listens.
            _process.StandardOutput.ReadLine();
            MS.Programs.Properties.Settings.Default["UrlFlexAPI"] = Url + "flex/";
            MS.Programs.Properties.Settings.Default["UrlRates"] = Url + "rates/";
            MS.Programs.Properties.Settings.Default["UrlTranslate"] = Url + "translate";
            MS.Programs.Properties.Settings.Default["UrlTime"] = Url + "time";
        }

        public string Url { get; }

        public void Dispose() => _process.Kill();
    }

    /// <summary>
    /// The desktop's opener (xdg-open) replaced for a test: it keeps what it was asked to open.
    /// </summary>
    internal sealed class FakeOpener : IDisposable
    {
        private readonly string _folder = Path.Combine(Host.AppData, "opener-" + Guid.NewGuid().ToString("N"));
        private readonly string _path = Environment.GetEnvironmentVariable("PATH");

        internal FakeOpener()
        {
            Directory.CreateDirectory(_folder);
            string opener = Path.Combine(_folder, "xdg-open");
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > \"$(dirname \"$0\")/opened\"\n");
            Process.Start("chmod", "+x " + opener).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", _folder + ":" + _path);
        }

        /// <summary>
        /// What was opened, once it has been.
        /// </summary>
        internal string Opened
        {
            get
            {
                string opened = Path.Combine(_folder, "opened");
                for (int i = 0; i < 100 && !File.Exists(opened); i++)
                {
                    Thread.Sleep(50);
                }
                return File.ReadAllText(opened).Trim();
            }
        }

        public void Dispose() => Environment.SetEnvironmentVariable("PATH", _path);
    }
}
