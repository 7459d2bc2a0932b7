/*
 * Drives the calibration window for D01D and D01PA modules against a StandIn module on the serial
 * link, with one xUnit fact per job the window offers. Open starts the StandIn at address 2 and
 * opens the window from the main window. It then hands the window to the test body, which sets
 * controls and clicks buttons through Ui. Each test then checks the message boxes Ui recorded and
 * the module's registers. Reg talks to the module over the shared CGlobalVar.m_SerialComu, so a
 * test can preset values the window then reads, or check what the window wrote. Points puts the
 * window into a known span, unit, decimals and sample setup before sampling or calibrating.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using D01校准测试;
using Xunit;

namespace D01Tests
{
    /// <summary>
    /// FormCalD's jobs, each through the window the main window opens for the stand-in module
    /// (D01D → CGlobalVar.FrmCalD, D01PA → CGlobalVar.FrmCal) at address 2. The module starts
    /// with input 15000 (AD = 1000 + 4 * 15000 = 61000), 2 decimals, unit MPa (2), range code 4.
    /// </summary>
    public class FormCalDTests
    {
        /// <summary>
        /// Prompt that Said filters out, so checks on Said ignore whether the window first asked to
        /// set up parameters.
        /// </summary>
        const string Ask = "初始参数尚未设置，是否设置参数！";

        /// <summary>
        /// Runs job through Ui.Run inside a StandIn of the given model at address 2, and disposes
        /// the StandIn afterwards.
        /// </summary>
        static void Open(string model, Action<FormCalD> job)
        {
            using (new StandIn(model, 2))
                Ui.Run(() => StandIn.OpenFromMain<FormCalD>("m_button_SearchModBus", f =>
                {
                    // The search button must hand over the shared form instance for the model:
                    // FrmCalD for D01D, and FrmCal for any other model.
                    Assert.Same(model == "D01D" ? CGlobalVar.FrmCalD : CGlobalVar.FrmCal, f);
                    job(f);
                }));
        }

        /// <summary>Reads (write &lt; 0) or writes one register of the module, as the forms do.</summary>
        static int Reg(int reg, int write = -1)
        {
            // Uses the same communication object as the forms, so the port settings and the
            // current CGlobalVar.ADDR apply to these frames too.
            CComunication c = CGlobalVar.m_SerialComu;
            // A read sends 1 as the register count; a write sends the value itself.
            int v = write < 0 ? 1 : write;
            // Modbus request of six bytes: address, then function 3 (read holding registers) or 6
            // (write single register), then the register and the value, each high byte first.
            // Example: Reg(0x02, 5) at address 2 puts 02 06 00 02 00 05 into the buffer.
            new byte[] { (byte)CGlobalVar.ADDR, (byte)(write < 0 ? 3 : 6), (byte)(reg >> 8), (byte)reg, (byte)(v >> 8), (byte)v }
                .CopyTo(c.m_SendModbus, 0);
            c.m_nSendModLenth = 6;
            // A read reply holds address, function, byte count and two data bytes (5); a write
            // reply echoes address, function, register and value (6).
            c.m_nRecvModLenth = write < 0 ? 5 : 6;
            Assert.True(c.Write485Cmd());
            // Gives the module time to answer before the reply is read; a missing reply fails the
            // test and names the register.
            Thread.Sleep(100);
            Assert.True(c.ReadMoudbus(), "no reply to register " + reg);
            // The value follows the byte count in a read reply (index 3) and the echoed register
            // in a write reply (index 4).
            int at = write < 0 ? 3 : 4;
            // The cast to short makes a reply of 0xFFFF come back as -1.
            return (short)((c.m_RecvModbus[at] << 8) | c.m_RecvModbus[at + 1]);
        }

        static TextBox Box(Form f, string name) { return Ui.Get<TextBox>(f, name); }
        static ComboBox Cmb(Form f, string name) { return Ui.Get<ComboBox>(f, name); }
        /// <summary>
        /// Ui.Messages with the Ask prompt removed.
        /// </summary>
        static string[] Said() { return Ui.Messages.Where(m => m != Ask).ToArray(); }

        /// <summary>
        /// Texts of the boxes prefix1 to prefix5, in order.
        /// </summary>
        static string[] Boxes(Form f, string prefix)
        {
            return Enumerable.Range(1, 5).Select(i => Box(f, prefix + i).Text).ToArray();
        }

        /// <summary>Span 0..300 with 2 decimals, unit MPa, the point count and the five point boxes.</summary>
        static void Points(FormCalD f, int countIndex, params string[] sams)
        {
            // Indexes 2 for format and unit match the module's start values of 2 decimals and MPa.
            Cmb(f, "m_cmb_DataFormat").SelectedIndex = 2;
            Cmb(f, "m_cmb_PressUnit").SelectedIndex = 2;
            Box(f, "m_Edit_PressMin").Text = "0";
            Box(f, "m_Edit_PressMax").Text = "300";
            Cmb(f, "m_cmb_SamNum").SelectedIndex = countIndex;
            for (int i = 0; i < 5; i++)
            {
                Box(f, "m_Edit_Sam" + (i + 1)).Text = sams[i];
                // Clears each AD box, so later checks on m_Edit_SamAD only see values that the
                // action under test filled in.
                Box(f, "m_Edit_SamAD" + (i + 1)).Text = "";
            }
        }

        [Fact]
        public void PresetWritesRangeUnitCountAndDecimals()
        {
            // Every chosen value differs from the module's start values, so each register read
            // afterwards proves that the preset wrote it.
            Open("D01D", f =>
            {
                Cmb(f, "m_cmb_SigRange").SelectedIndex = 1;     // +/-7mV is code 7 - 1
                Cmb(f, "m_cmb_PressUnit").SelectedIndex = 5;    // bar
                Cmb(f, "m_cmb_SamNum").SelectedIndex = 1;       // 3
                Cmb(f, "m_cmb_DataFormat").SelectedIndex = 1;
                Ui.Click(f, "m_button_PreCal");
                Assert.Equal(new[] { "参数设置完成！" }, Ui.Messages);
                // Registers 0x11 (range code 6), 0x02 (unit 5), 0x10 (point count 3) and 0x03
                // (decimals 1) read back as set by the preset.
                Assert.Equal(new[] { 6, 5, 3, 1 }, new[] { Reg(0x11), Reg(0x02), Reg(0x10), Reg(0x03) });
            });
        }

        [Fact]
        public void ReadParametersShowsTheModulesValues()
        {
            Open("D01PA", f =>
            {
                // Presets range, unit, point count and decimals in the module without going
                // through the window, so the read must bring them into the controls.
                Reg(0x11, 2);
                Reg(0x02, 6);
                Reg(0x10, 2);
                Reg(0x03, 3);
                // Selects a different count first, so the shown "2" proves the read replaced it.
                Cmb(f, "m_cmb_SamNum").SelectedIndex = 2;
                Ui.Click(f, "m_button_ReadReset");
                Assert.Empty(Ui.Messages);
                Assert.Equal("+/-20mV", Cmb(f, "m_cmb_SigRange").Text);
                Assert.Equal("psi", Cmb(f, "m_cmb_PressUnit").Text);
                Assert.Equal("2", Cmb(f, "m_cmb_SamNum").Text);
                // With two points only points 1 and 5 are sampled, so the button for point 3 is
                // disabled.
                Assert.False(Ui.Get<Button>(f, "m_button_Sam3").Enabled);
                // Decimals 3 from register 0x03 shows as format index 3.
                Assert.Equal(3, Cmb(f, "m_cmb_DataFormat").SelectedIndex);
            });
        }

        [Fact]
        public void SamplePointsOneToFiveShowTheADOfTheirPressure()
        {
            Open("D01D", f =>
            {
                // Count index 2 enables all five points, and the pressures include both ends of
                // the 0..300 span.
                Points(f, 2, "0", "75.5", "150", "225.25", "300");
                var shown = new System.Collections.Generic.List<string>();
                // Ui.When handles each sample window as it opens: it records the pressure and
                // unit, then confirms with OK, so the loop's clicks need no user input.
                Ui.When<FormSamD>(s => { shown.Add(s.m_Edit_CalP.Text + s.m_label_Unit.Text); Ui.Click(s, "m_button_OK"); });
                for (int i = 1; i <= 5; i++)
                    Ui.Click(f, "m_button_Sam" + i);
                Assert.Equal(new[] { "0MPa", "75.5MPa", "150MPa", "225.25MPa", "300MPa" }, shown);
                // pressure * 10^2 is the input; AD = 1000 + 4 * input
                Assert.Equal(new[] { "1000", "31200", "61000", "91100", "121000" }, Boxes(f, "m_Edit_SamAD"));
                // Point 4 traced by the formula above: 225.25 * 100 = 22525, 4 * 22525 = 90100,
                // plus 1000 gives 91100. Each click adds one completion message, and register 0x12
                // reads 1 afterwards.
                Assert.Equal(Enumerable.Repeat("采样完成！", 5), Said());
                Assert.Equal(1, Reg(0x12));
            });
        }

        [Fact]
        public void AutoCalibrationWithThreePointsSamplesOnlyTheEnabledOnes()
        {
            Open("D01PA", f =>
            {
                // Count index 1 uses points 1, 3 and 5, so no sample window opens for points 2 and
                // 4.
                Points(f, 1, "10", "", "100", "", "200");
                var shown = new System.Collections.Generic.List<string>();
                Ui.When<FormSamD>(s => { shown.Add(s.m_Edit_CalP.Text); Ui.Click(s, "m_button_OK"); });
                Ui.Click(f, "m_button_AutoCalD");
                Assert.Equal(new[] { "10", "100", "200" }, shown);
                // 10 * 100 * 4 + 1000 = 5000, 100 gives 41000 and 200 gives 81000; the blank boxes
                // show that the skipped points got no AD.
                Assert.Equal(new[] { "5000", "", "41000", "", "81000" }, Boxes(f, "m_Edit_SamAD"));
                Assert.Equal(new[] { "校准完成，请写入参数！" }, Ui.Messages);
                // Auto calibration also leaves the point count 3 in register 0x10 and register
                // 0x12 at 1.
                Assert.Equal(new[] { 3, 1 }, new[] { Reg(0x10), Reg(0x12) });
            });
        }

        [Fact]
        public void AutoRangePicksTheRangeFromTheModulesAD()
        {
            Open("D01D", f =>
            {
                // Starts from index 0, so the selection after the click comes from the module's
                // AD.
                Cmb(f, "m_cmb_SigRange").SelectedIndex = 0;
                Ui.Click(f, "m_button_AutoRange");
                // AD 61000: 8 * 61000 < 500000 <= 10 * 61000, so code 4, index 7 - 4
                Assert.Equal("+/-10mV", Cmb(f, "m_cmb_SigRange").Text);
                // The job prompts for the zero signal, then for the maximum signal, then reports
                // that it is done.
                Assert.Equal(new[] { "请加信号采样零点！", "请加信号采样最大值！", "自动测试完毕！" }, Ui.Messages);
            });
        }

        [Fact]
        public void WriteParametersUnlocksAndStores()
        {
            Open("D01PA", f =>
            {
                // The write job leaves the value 0x3879 in register 0x0A, which the register read
                // confirms.
                Ui.Click(f, "m_button_WriteEEP");
                Assert.Equal(new[] { "参数写入完成！" }, Ui.Messages);
                Assert.Equal(0x3879, Reg(0x0A));
            });
        }

        [Fact]
        public void ZeroDriftTakesThePresentInputAsZero()
        {
            Open("D01D", f =>
            {
                // Confirms the start input of 15000 first, so the 0 read later comes from the job.
                Assert.Equal(15000, Reg(0x04));
                Ui.Click(f, "m_button_ZeroDrift");
                Assert.Equal(new[] { "零飘调整完成！" }, Ui.Messages);
                // Register 0x05 reads 1 and the input register 0x04 reads 0, so the present input
                // became the new zero.
                Assert.Equal(new[] { 1, 0 }, new[] { Reg(0x05), Reg(0x04) });
            });
        }

        [Fact]
        public void LiveMeasurementShowsTheValueWithTheModulesUnitAndDecimals()
        {
            Open("D01PA", f =>
            {
                Reg(0x02, 5);   // bar
                Reg(0x03, 1);   // input 150.00 reads 1500 at 1 decimal
                Button start = Ui.Get<Button>(f, "m_button_StartDis");
                // Starting changes the button text; the timer tick and the port's data handler are
                // then called directly through Ui.Call, without waiting for the timer or a port
                // event.
                Ui.Click(f, "m_button_StartDis");
                Assert.Equal("停止测量", start.Text);
                Ui.Call(f, "m_timer_FormCalD_Tick", f, EventArgs.Empty);
                Ui.Call(f, "OnDataReceived", CGlobalVar.m_SerialComu.m_SerialMain, null);   // the port's part
                // Input 15000 at 1 decimal is shown as 150.0, padded to four integer digits, with
                // the module's unit bar appended.
                Assert.Equal("0150.0bar", Box(f, "m_Edit_DataOut").Text);
                // The second click stops measuring: the button text goes back, the timer is
                // disabled, and no message box appears.
                Ui.Click(f, "m_button_StartDis");
                Assert.Equal("开始测量", start.Text);
                Assert.False(Ui.Get<System.Windows.Forms.Timer>(f, "m_timer_FormCalD").Enabled);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void CommunicationParametersChangeTheModuleAndReopenThePort()
        {
            Open("D01D", f =>
            {
                // Captures the dialog's address, baud and parity texts before any change; at start
                // they show 2, 9600 and None.
                string before = null;
                Ui.When<FormChgComu>(c =>
                {
                    before = c.m_Edit_ComuAddr.Text + c.m_cmb_bps.Text + c.m_cmb_Parity.Text;
                    c.m_Edit_ComuAddr.Text = "7";
                    // Each change is applied by its own button and gives one completion message,
                    // three in all.
                    Ui.Click(c, "m_button_ChgAddr");
                    c.m_cmb_bps.Text = "4800";
                    Ui.Click(c, "m_button_ChgBps");
                    c.m_cmb_Parity.Text = "Even";
                    Ui.Click(c, "m_button_ChgJY");
                    Ui.Click(c, "m_button_OK");
                });
                Ui.Click(f, "m_button_ChgParam");
                Assert.Equal("29600None", before);
                Assert.Equal(Enumerable.Repeat("通信参数修改完毕！", 3), Ui.Messages);
                // The new address 7 becomes the global address, so Reg's later frames go to 7 and
                // still reach the module.
                Assert.Equal(7, CGlobalVar.ADDR);
                // Register 0x00 holds the new address 7, and registers 0x01 and 0x06 read 2 after
                // the baud and parity changes.
                Assert.Equal(new[] { 7, 2, 2 }, new[] { Reg(0x00), Reg(0x01), Reg(0x06) });
                // The shared port is open again with the new baud rate and parity. The main
                // window's port box shows port, baud and parity joined by full-width colons.
                SerialPort port = CGlobalVar.m_SerialComu.m_SerialMain;
                Assert.True(port.IsOpen);
                Assert.Equal(4800, port.BaudRate);
                Assert.Equal(Parity.Even, port.Parity);
                FormD01PMain main = Application.OpenForms.OfType<FormD01PMain>().Single();
                Assert.Equal("COM1：4800：Even", Ui.Get<TextBox>(main, "m_Edit_MainCalCom").Text);
            });
        }

        [Fact]
        public void SpanLimitsFollowTheDataFormat()
        {
            Open("D01PA", f =>
            {
                ComboBox format = Cmb(f, "m_cmb_DataFormat");
                // Format index 1 sets the span limit to ±3000.0, which the range group's title
                // shows.
                format.SelectedIndex = 1;
                Assert.Equal("量程设定(-3000.0≤信号范围≤3000.0)", Ui.Get<GroupBox>(f, "m_groupBox_Range").Text);
                // 3000.5 is refused and the box is reset to "3000.0". -3000 is accepted, and -3001
                // is refused with the min box set to "0"; each refusal gives one out-of-range
                // message.
                Box(f, "m_Edit_PressMax").Text = "3000.5";
                Box(f, "m_Edit_PressMin").Text = "-3000";
                Box(f, "m_Edit_PressMin").Text = "-3001";
                Assert.Equal(new[] { "3000.0", "0" }, new[] { Box(f, "m_Edit_PressMax").Text, Box(f, "m_Edit_PressMin").Text });
                // The two format-error messages come from the steps from here on, with no format
                // selected.
                format.SelectedIndex = -1;
                Box(f, "m_Edit_PressMax").Text = "1";
                Assert.Equal(new[] { "信号设置超出范围！", "信号设置超出范围！", "数据格式选择错误！", "数据格式选择错误！" }, Ui.Messages);
            });
        }

        [Fact]
        public void BackSavesTheSettingsTheNextWindowReads()
        {
            // Deleted before and after the test, so it starts without saved settings and leaves
            // none behind.
            string cfg = Application.StartupPath + "/CalD01ASet.cfg";
            File.Delete(cfg);
            Open("D01D", f =>
            {
                Points(f, 1, "1", "", "100", "", "250.5");
                Cmb(f, "m_cmb_SigRange").SelectedIndex = 6;
                Cmb(f, "m_cmb_PressUnit").SelectedIndex = 1;
                Box(f, "m_Edit_PressMin").Text = "-10";
                // Back saves the window's settings to the file, and a new FormCalD loads them when
                // it is built.
                Ui.Click(f, "m_button_Back");
                using (var again = new FormCalD())
                {
                    // Point 1's unit label follows the unit kPa, count index 1 shows "3", and the
                    // max keeps the 300 set by Points.
                    Assert.Equal(new[] { "+/-40mV", "2位小数(XXX.XX)", "kPa", "kPa", "3", "-10", "300" },
                        new[] { "m_cmb_SigRange", "m_cmb_DataFormat", "m_cmb_PressUnit" }.Select(n => Cmb(again, n).Text)
                        .Concat(new[] { Ui.Get<Label>(again, "m_label_UnitSam1").Text, Cmb(again, "m_cmb_SamNum").Text })
                        .Concat(new[] { Box(again, "m_Edit_PressMin").Text, Box(again, "m_Edit_PressMax").Text }));
                    // Sample texts come back exactly as typed, blanks included.
                    Assert.Equal(new[] { "1", "", "100", "", "250.5" }, Boxes(again, "m_Edit_Sam"));
                }
                Assert.Empty(Ui.Messages);
            });
            File.Delete(cfg);
        }

        [Fact]
        public void InputChecksShowTheirMessageAndSendNothing()
        {
            Open("D01D", f =>
            {
                // Sam1 is blank, so sampling point 1 is refused before anything is sent.
                Points(f, 1, "", "", "100", "", "200");
                Ui.Click(f, "m_button_Sam1");
                Box(f, "m_Edit_Sam1").Text = "300.5";
                Ui.Click(f, "m_button_Sam1");
                Box(f, "m_Edit_PressMin").Text = "";
                Ui.Click(f, "m_button_AutoCalD");
                Box(f, "m_Edit_PressMin").Text = "0";
                Box(f, "m_Edit_Sam3").Text = "";
                Ui.Click(f, "m_button_AutoCalD");
                Box(f, "m_Edit_Sam3").Text = "100";
                Ui.Click(f, "m_button_AutoCalD");      // Sam1 still 300.5
                // Text "4" gives the count-selection error when auto calibration starts.
                Cmb(f, "m_cmb_SamNum").Text = "4";
                Ui.Click(f, "m_button_AutoCalD");
                Points(f, 2, "1O", "50", "100", "150", "200");     // a letter O in a number
                Ui.Click(f, "m_button_Sam1");
                Ui.Click(f, "m_button_AutoCalD");
                Ui.When<FormChgComu>(c =>
                {
                    // Addresses 256, blank and 0 are all refused. Address 9 is valid, but the
                    // invalid baud 1200 still stops OK.
                    c.m_Edit_ComuAddr.Text = "256";
                    Ui.Click(c, "m_button_OK");
                    c.m_Edit_ComuAddr.Text = "";
                    Ui.Click(c, "m_button_OK");
                    c.m_Edit_ComuAddr.Text = "0";
                    Ui.Click(c, "m_button_ChgAddr");
                    c.m_Edit_ComuAddr.Text = "9";
                    c.m_cmb_bps.Text = "1200";
                    Ui.Click(c, "m_button_OK");
                    Ui.Click(c, "m_button_ChgBps");
                    c.m_cmb_bps.Text = "9600";
                    c.m_cmb_Parity.Text = "Mark";
                    Ui.Click(c, "m_button_OK");
                    Ui.Click(c, "m_button_ChgJY");
                });
                Ui.Click(f, "m_button_ChgParam");
                // In order: blank point 1, point 1 above the span, blank span min, blank point 3,
                // point 1 still above the span, count 4, the two refusals of "1O", three address
                // refusals, then baud 1200 and parity Mark, each refused by both OK and its change
                // button.
                Assert.Equal(new[] { "请设置采样参数！", "采样点超出范围，请重新设置！", "请设置校准量程！", "请设置采样参数！",
                    "采样点超出范围，请重新设置！", "校准点选择错误！", "请设置采样参数！", "请设置采样参数！",
                    "地址超出范围！", "地址超出范围！", "地址超出范围！", "波特率选择错误！", "波特率选择错误！", "奇偶校验选择错误！", "奇偶校验选择错误！" }, Ui.Messages);
                // No refused step reached the module: address and baud stay unchanged, the
                // registers keep their start values, and no AD box was filled.
                Assert.Equal(2, CGlobalVar.ADDR);
                Assert.Equal("9600", CGlobalVar.stic_strBps);
                Assert.Equal(new[] { 15000, 1, 5, 2, 3, 0 }, new[] { Reg(0x04), Reg(0x12), Reg(0x10), Reg(0x00), Reg(0x01), Reg(0x06) });
                Assert.Equal(new[] { "", "", "", "", "" }, Boxes(f, "m_Edit_SamAD"));

                // With the port closed the settings dialog still opens.
                CGlobalVar.m_SerialComu.m_SerialMain.Close();
                bool opened = false;
                Ui.When<FormChgComu>(c => opened = true);
                Ui.Click(f, "m_button_ChgParam");
                Assert.True(opened);
            });
        }

        [Fact]
        public void ReadAndLiveMeasurementRefuseUnitAndDecimalsOutOfRange()
        {
            Open("D01PA", f =>
            {
                // Unit 8 makes both read and start refuse with the module-not-set message.
                Reg(0x02, 8);
                Ui.Click(f, "m_button_ReadReset");
                Ui.Click(f, "m_button_StartDis");
                Reg(0x02, 2);
                // Decimals 5 is then refused as a data format error by both jobs.
                Reg(0x03, 5);
                Reg(0x11, 9);
                Ui.Click(f, "m_button_ReadReset");
                Ui.Click(f, "m_button_StartDis");
                Assert.Equal(new[] { "模块参数尚未设置，请先设置模块！", "模块参数尚未设置，请先设置模块！", "数据格式错误！", "数据格式错误！" }, Ui.Messages);
                Assert.Equal("+/-1000mV", Cmb(f, "m_cmb_SigRange").Text);
                // After the refusals measurement is off: the button shows its start text and the
                // timer is disabled.
                Assert.Equal("开始测量", Ui.Get<Button>(f, "m_button_StartDis").Text);
                Assert.False(Ui.Get<System.Windows.Forms.Timer>(f, "m_timer_FormCalD").Enabled);
            });
        }

        [Fact]
        public void CancellingTheSampleWindowLeavesTheADEmpty()
        {
            Open("D01D", f =>
            {
                // Count index 0 uses only points 1 and 5.
                Points(f, 0, "10", "", "", "", "200");
                // A handler that never clicks OK leaves the sample window without OK, which the
                // window takes as cancelled.
                Ui.When<FormSamD>(s => { });
                Ui.Click(f, "m_button_Sam1");
                Ui.Click(f, "m_button_AutoCalD");
                // A point that the module does not take leaves the sample window open, not OK.
                Ui.When<FormSamD>(s => { CGlobalVar.ADDR = 9; Ui.Click(s, "m_button_OK"); CGlobalVar.ADDR = 2; });
                Ui.Click(f, "m_button_Sam1");
                // In order: point 1 cancelled, auto calibration cancelled, the failed send while
                // address 9 was set, then the cancellation of that sample.
                Assert.Equal(new[] { "校准过程取消！", "校准过程取消，请重新校准！", "指令发送失败！", "校准过程取消！" }, Said());
                Assert.Equal(new[] { "", "", "", "", "" }, Boxes(f, "m_Edit_SamAD"));
                // The input register still reads 15000, so no cancelled step changed the module.
                Assert.Equal(15000, Reg(0x04));
            });
        }

        [Fact]
        public void EveryJobSaysSoWhenTheModuleDoesNotAnswer()
        {
            Open("D01PA", f =>
            {
                // No module answers at address 9, so each of the six jobs shows one send-failure
                // message. The address is restored before Reg is used again.
                CGlobalVar.ADDR = 9;
                foreach (string button in new[] { "m_button_PreCal", "m_button_ReadReset", "m_button_WriteEEP",
                    "m_button_ZeroDrift", "m_button_AutoRange", "m_button_StartDis" })
                    Ui.Click(f, button);
                CGlobalVar.ADDR = 2;
                Assert.Equal(Enumerable.Repeat("指令发送失败！", 6), Ui.Messages);
                // Live measurement does not start while the module is silent.
                Assert.Equal("开始测量", Ui.Get<Button>(f, "m_button_StartDis").Text);
            });
        }
    }
}
