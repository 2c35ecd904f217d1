using System;
using System.Diagnostics;
using System.IO;

namespace Tests.Part004
{
    /// <summary>
    /// Runs the bus-module stand-in (stubs/BusModules/start.sh) on a COM name in the working folder, as the
    /// program finds it through its options. The test host opens it with the stand-in's LD_PRELOAD library
    /// (Tests.csproj).
    /// </summary>
    sealed class BusModules : IDisposable
    {
        public const string Com = "COM57";
        private readonly Process m_process;

        public BusModules()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            var start = new ProcessStartInfo("sh", Path.Combine(dir, "stubs", "BusModules", "start.sh") + " " + Com)
            { UseShellExecute = false, RedirectStandardOutput = true };
            m_process = Process.Start(start);
            m_process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            Process.Start("kill", m_process.Id.ToString()).WaitForExit();
            m_process.WaitForExit();
        }
    }
}
