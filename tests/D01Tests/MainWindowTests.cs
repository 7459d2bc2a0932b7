using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using D01校准测试;
using Xunit;

namespace D01Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartWithoutModulePortSaysThePortFailed()
        {
            StandIn.FirstRun();
            // Removing the COM1 link leaves no port to open, so the window reports a failed open.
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
            StandIn.FirstRun();
            Ui.Run(() =>
            {
                Ui.When<FormSetCom>(f =>
                {
                    // Index 1 of the port and rate lists and index 2 of the parity list are
                    // expected below as COM2, 19200 and Even.
                    Ui.Get<ComboBox>(f, "m_combo_Com").SelectedIndex = 1;
                    Ui.Get<ComboBox>(f, "m_combo_BPS").SelectedIndex = 1;
                    Ui.Get<ComboBox>(f, "m_combo_CheckOut").SelectedIndex = 2;
                    Ui.Click(f, "m_button_OK");
                });
                using (var main = new FormD01PMain())
                    Ui.Click(main, "m_button_SetCom");
                // Blanking the shared values means the next window must read them back from the
                // settings file saved by OK.
                CGlobalVar.stic_strCom = CGlobalVar.stic_strBps = CGlobalVar.stic_strParity = "";

                using (var main = new FormD01PMain())
                {
                    Assert.Equal("COM2", CGlobalVar.stic_strCom);
                    Assert.Equal("19200", CGlobalVar.stic_strBps);
                    Assert.Equal("Even", CGlobalVar.stic_strParity);
                }
                // No message box appeared while saving or reading back.
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void PortSettingsCancelledOnAFreshFileKeepTheRateThatAnUnlistedOneDoesNotReplace()
        {
            StandIn.FirstRun();
            File.Delete("COM1");
            Ui.Run(() =>
            {
                // Ui.When keeps one handler per form type, so this flag tells the dialog's first
                // opening from its second.
                bool first = true;
                Ui.When<FormSetCom>(f =>
                {
                    if (first)
                        Ui.Click(f, "m_button_Cancel");
                    else
                    {
                        // Clearing the selection makes 1200 a typed value rather than a list item.
                        Ui.Get<ComboBox>(f, "m_combo_BPS").SelectedIndex = -1;     // typed, not picked
                        Ui.Get<ComboBox>(f, "m_combo_BPS").Text = "1200";
                        Ui.Click(f, "m_button_OK");
                    }
                    first = false;
                });
                using (var main = new FormD01PMain())
                {
                    Ui.Click(main, "m_button_SetCom");
                    Ui.Click(main, "m_button_SetCom");
                }
                // Neither the cancelled first dialog nor the typed rate in the second changes the
                // defaults, so 9600 stays.
                Assert.Equal(new[] { "COM1", "9600", "None" }, new[] { CGlobalVar.stic_strCom, CGlobalVar.stic_strBps, CGlobalVar.stic_strParity });
            });
        }

        /// <summary>Opens the main window as the program starts it, with the stand-in module on COM1.</summary>
        static FormD01PMain Start()
        {
            var main = new FormD01PMain();
            // Showing the window matches how the program starts it, before any button is clicked.
            main.Show();
            return main;
        }

        static ListViewItem Search(FormD01PMain main, string button, int from)
        {
            // The start address typed here is where the search begins.
            Ui.Get<TextBox>(main, "m_Edit_AddrModule").Text = from.ToString();
            Ui.Click(main, button);
            ListView list = Ui.Get<ListView>(main, "m_listView_main");
            // Returns null when the search added no row.
            return list.Items.Count > 0 ? list.Items[0] : null;
        }

        [Fact]
        public void StartWithModuleShowsThePortSettings()
        {
            using (new StandIn())
                Ui.Run(() =>
                {
                    using (var main = Start())
                        Assert.Equal("COM1：9600：None", Ui.Get<TextBox>(main, "m_Edit_MainCalCom").Text);
                });
        }

        [Theory]
        [InlineData("D01A", "m_button_Search", "D01型电流输出模块", "该模块只输出4-20mA电流")]
        [InlineData("D01D", "m_button_SearchModBus", "D01型数字输出模块", "该模块只输出数字值，协议为ModBusRTU")]
        [InlineData("D01H", "m_button_SearchD01h", "D01H手持式校准设备", "用于D01系列电流输出型变送器")]
        [InlineData("BH1752", "m_button_SearchModBus02", "D02型数字电流输出模块", "该模块只输出数字值，协议为ModBusRTU")]
        public void SearchFindsTheModuleAboveTheStartAddress(string model, string button, string name, string description)
        {
            // The module answers at address 3, so a search from 1 must go past addresses 1 and 2
            // to find it.
            using (new StandIn(model, 3))
                Ui.Run(() =>
                {
                    using (var main = Start())
                    {
                        ListViewItem row = Search(main, button, 1);
                        // The row holds a running number "001", the model, its name, the address
                        // found ("3") and the description.
                        Assert.Equal(new[] { "001", model, name, "3", description },
                            row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text));
                        Assert.Equal(new[] { "搜索完毕！" }, Ui.Messages);
                    }
                });
        }

        [Theory]
        [InlineData("D01A", "m_button_Search", "FrmCalA")]
        [InlineData("D01D", "m_button_SearchModBus", "FrmCalD")]
        [InlineData("D01PA", "m_button_SearchModBus", "FrmCal")]
        [InlineData("D01H", "m_button_SearchD01h", "FrmHand")]
        [InlineData("BH1752", "m_button_SearchModBus02", "FrmCalD02")]
        public void DoubleClickOpensTheModulesWindow(string model, string button, string window)
        {
            Form opened = null;
            using (new StandIn(model, 3))
                Ui.Run(() => StandIn.OpenFromMain<Form>(button, f => opened = f));
            // The window opened by the double-click must be the same object held in the CGlobalVar
            // field named by window, not a new one.
            Assert.Same(typeof(CGlobalVar).GetField(window).GetValue(null), opened);
            // Opening the window also stores the found module's address in CGlobalVar.ADDR.
            Assert.Equal(3, CGlobalVar.ADDR);
        }

        [Fact]
        public void SearchWithNoModuleInRangeSaysNoneFound()
        {
            // The module sits at address 20, outside the range this search covers from 1.
            using (new StandIn("D01A", 20))
                Ui.Run(() =>
                {
                    using (var main = Start())
                    {
                        Assert.Null(Search(main, "m_button_Search", 1));
                        // The progress bar still reaches 100 when nothing is found.
                        Assert.Equal(100, Ui.Get<ProgressBar>(main, "m_progressBar_Main").Value);
                        Assert.Equal(new[] { "搜索完毕，未找到指定模块！" }, Ui.Messages);
                    }
                });
        }

        [Fact]
        public void PortSettingsWithModuleReopenThePortWithTheSavedValues()
        {
            using (new StandIn())
                Ui.Run(() =>
                {
                    Ui.When<FormSetCom>(f =>
                    {
                        // Index 1 of the rate and parity lists gives 19200 and Odd in the asserts
                        // below.
                        Ui.Get<ComboBox>(f, "m_combo_BPS").SelectedIndex = 1;
                        Ui.Get<ComboBox>(f, "m_combo_CheckOut").SelectedIndex = 1;
                        Ui.Click(f, "m_button_OK");
                    });
                    using (var main = Start())
                    {
                        Ui.Click(main, "m_button_SetCom");
                        Assert.Equal("COM1：19200：Odd", Ui.Get<TextBox>(main, "m_Edit_MainCalCom").Text);
                        // OK reopens the port with the new rate rather than only storing the text.
                        Assert.True(CGlobalVar.m_SerialComu.m_SerialMain.IsOpen);
                        Assert.Equal(19200, CGlobalVar.m_SerialComu.m_SerialMain.BaudRate);
                    }
                });
        }

        [Fact]
        public void ExitClosesTheWindowAndThePort()
        {
            using (new StandIn())
                Ui.Run(() =>
                {
                    // No using block here, because the Exit button itself disposes the window.
                    var main = Start();
                    Assert.True(CGlobalVar.m_SerialComu.m_SerialMain.IsOpen);
                    Ui.Click(main, "m_button_Exit");
                    Assert.True(main.IsDisposed);
                    Assert.False(CGlobalVar.m_SerialComu.m_SerialMain.IsOpen);
                });
        }
    }
}
