using System.IO;
using System.Windows.Forms;
using D01校准测试;
using Xunit;

namespace D01Tests
{
    public class MainWindowTests
    {
        static readonly string s_ini = Application.StartupPath + "/SetCom.ini";

        /// <summary>Starts from no saved port settings, as a first run does.</summary>
        static void FirstRun()
        {
            File.Delete(s_ini);
            CGlobalVar.stic_strCom = "COM1";
            CGlobalVar.stic_strBps = "9600";
            CGlobalVar.stic_strParity = "None";
        }

        [Fact]
        public void StartWithoutModulePortSaysThePortFailed()
        {
            FirstRun();
            File.Delete("COM1");
            Ui.Run(() =>
            {
                using (var main = new FormD01PMain())
                    Assert.Equal("串口打开失败！", Ui.Get<TextBox>(main, "m_Edit_MainCalCom").Text);
            });
        }

        [Fact]
        public void PortSettingsAreSavedAndReadBackByTheNextStart()
        {
            FirstRun();
            Ui.Run(() =>
            {
                Ui.When<FormSetCom>(f =>
                {
                    Ui.Get<ComboBox>(f, "m_combo_Com").SelectedIndex = 1;
                    Ui.Get<ComboBox>(f, "m_combo_BPS").SelectedIndex = 1;
                    Ui.Get<ComboBox>(f, "m_combo_CheckOut").SelectedIndex = 2;
                    Ui.Click(f, "m_button_OK");
                });
                using (var main = new FormD01PMain())
                    Ui.Click(main, "m_button_SetCom");
                CGlobalVar.stic_strCom = CGlobalVar.stic_strBps = CGlobalVar.stic_strParity = "";

                using (var main = new FormD01PMain())
                {
                    Assert.Equal("COM2", CGlobalVar.stic_strCom);
                    Assert.Equal("19200", CGlobalVar.stic_strBps);
                    Assert.Equal("Even", CGlobalVar.stic_strParity);
                }
                Assert.Empty(Ui.Messages);
            });
            FirstRun();
        }
    }
}
