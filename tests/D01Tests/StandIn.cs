using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using D01校准测试;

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
            FirstRun();
            string module = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "D01Module.exe");
            File.Delete("COM1");
            m_socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("PTY,link=COM1,raw,echo=0 \"EXEC:mono {0} {1} {2}\"", module, model, addr))
            { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists("COM1"); i++)
                Thread.Sleep(50);
            Thread.Sleep(300);
        }

        /// <summary>
        /// Starts from no saved port settings, as a first run does. It runs on the window thread,
        /// where the program's shared windows are created when CGlobalVar is first touched.
        /// </summary>
        public static void FirstRun()
        {
            Ui.Run(() =>
            {
                File.Delete(Application.StartupPath + "/SetCom.ini");
                CGlobalVar.stic_strCom = "COM1";
                CGlobalVar.stic_strBps = "9600";
                CGlobalVar.stic_strParity = "None";
            });
        }

        public void Dispose()
        {
            Process.Start("kill", m_socat.Id.ToString()).WaitForExit();
            m_socat.WaitForExit(5000);
            File.Delete("COM1");
        }

        /// <summary>
        /// Does what the user does to reach a module's window: starts the main window, searches from
        /// address 1 with the given search button and double-clicks row 001. The window that opens
        /// (modal, as the program shows it) is handed to use, with the search's messages cleared;
        /// it is cancelled when use returns.
        /// Call it inside Ui.Run.
        /// </summary>
        public static void OpenFromMain<T>(string searchButton, Action<T> use) where T : Form
        {
            bool opened = false;
            Ui.When<T>(f => { opened = true; Ui.Messages.Clear(); use(f); });
            using (var main = new FormD01PMain())
            {
                main.Show();
                Ui.Get<TextBox>(main, "m_Edit_AddrModule").Text = "1";
                Ui.Click(main, searchButton);
                ListView list = Ui.Get<ListView>(main, "m_listView_main");
                list.Items[0].Selected = true;
                Ui.Raise(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
            }
            if (!opened)
                throw new Exception("the window did not open");
        }
    }
}
