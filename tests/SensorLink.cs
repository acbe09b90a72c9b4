using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// The sensor stand-in on a socat pty pair whose program end is linked as <see cref="Port"/>, as
    /// stubs/start.sh sets it up; each link gets a port name of its own. The test process must run
    /// with stubs/ptyshim preloaded. Without arguments (null) no stand-in is started, and the test
    /// answers on <see cref="SensorEnd"/> itself.
    /// </summary>
    sealed class SensorLink : IDisposable
    {
        static int count;
        public static string Port { get; private set; }
        public readonly string SensorEnd = Path.Combine(Path.GetTempPath(), "eps-test-sensor-" + Guid.NewGuid().ToString("N"));
        readonly Process socat, sensor;

        public SensorLink(string arguments = "")
        {
            if ((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").IndexOf("ptyshim") < 0)
                throw new InvalidOperationException("run the tests through stubs/with-shim.sh");
            Port = "/dev/ttyUSB" + (80 + count++ % 20);
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={SensorEnd}") { UseShellExecute = false });
            while (!File.Exists(SensorEnd)) Thread.Sleep(20);
            if (arguments == null) return;
            string exe = Path.Combine(Path.GetDirectoryName(typeof(SensorLink).Assembly.Location), "SensorStandIn.exe");
            sensor = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {SensorEnd} {arguments}") { UseShellExecute = false });
            Thread.Sleep(300);
        }

        public void Dispose()
        {
            // Stopped with SIGTERM, so that socat removes its links.
            foreach (var process in new[] { sensor, socat }.Where(p => p != null))
            {
                Process.Start("kill", process.Id.ToString()).WaitForExit();
                process.WaitForExit();
            }
        }
    }
}
