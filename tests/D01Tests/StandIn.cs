using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace D01Tests
{
    /// <summary>
    /// The stand-in module of stubs/, joined to the program by socat on a pseudo-terminal linked
    /// as COM1 in the working folder, where the program's default port name points.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        readonly Process m_socat;

        public StandIn(string model = "D01A", int addr = 1)
        {
            string module = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "D01Module.exe");
            File.Delete("COM1");
            m_socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("PTY,link=COM1,raw,echo=0 \"EXEC:mono {0} {1} {2}\"", module, model, addr))
            { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists("COM1"); i++)
                Thread.Sleep(50);
            Thread.Sleep(300);
        }

        public void Dispose()
        {
            Process.Start("kill", m_socat.Id.ToString()).WaitForExit();
            m_socat.WaitForExit(5000);
            File.Delete("COM1");
        }
    }
}
