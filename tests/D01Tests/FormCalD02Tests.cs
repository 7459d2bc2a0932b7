/*
 * Tests each job of the FormCalD02 window against the BH1752 StandIn module at address 1, found
 * through the main form's Modbus search button. Open sets the module's starting input through the
 * D01_INPUT environment variable and clears it afterwards. Fill sets the window's controls, and
 * Reg reads back a single holding register as a signed 16-bit value. Each test clicks buttons or
 * answers child dialogs via Ui.When, then checks the ordered Ui.Messages list and the module's
 * registers. CGlobalVar.ADDR is shared with the form, so a changed module address also changes the
 * address Reg reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using D01校准测试;
using Xunit;

namespace D01Tests
{
    /// <summary>
    /// FormCalD02 (BH1752) jobs, each in the window the main window opens for the stand-in module
    /// found by the D01D2 search. The module's AD count is 1000 + 4 * input, the input being the
    /// scaled pressure of the last sample (15000 at start, 150.00 with its 2 decimals).
    /// </summary>
    public class FormCalD02Tests
    {
        /// <summary>Starts the module (at start input, if given), opens its window and runs job in it.</summary>
        static void Open(Action<FormCalD02> job, int input = 15000)
        {
            // The variable must be set before the StandIn module is created. It is cleared in
            // finally so a later test never inherits a custom input.
            Environment.SetEnvironmentVariable("D01_INPUT", input.ToString());
            try
            {
                using (new StandIn("BH1752", 1))
                    Ui.Run(() => StandIn.OpenFromMain("m_button_SearchModBus02", job));
            }
            finally
            {
                Environment.SetEnvironmentVariable("D01_INPUT", null);
            }
        }

        /// <summary>Fills the window: range +/-10mV, MPa, point count (2, 3, 5), data format, span, points 1..5.</summary>
        static void Fill(FormCalD02 f, string count, int format, string min, string max, params string[] sam)
        {
            // Range index 3 and unit index 2 correspond to "+/-10mV" and "MPa", as the Back test
            // reads them back.
            Ui.Get<ComboBox>(f, "m_cmb_SigRange2").SelectedIndex = 3;
            Ui.Get<ComboBox>(f, "m_cmb_PressUnit2").SelectedIndex = 2;
            Ui.Get<ComboBox>(f, "m_cmb_SamNum2").Text = count;
            Ui.Get<ComboBox>(f, "m_cmb_DataFormat2").SelectedIndex = format;
            Ui.Get<TextBox>(f, "m_Edit_PressMin2").Text = min;
            Ui.Get<TextBox>(f, "m_Edit_PressMax2").Text = max;
            // Exactly five point values are required, since sam[i] is read for all five rows. Pass
            // "" to leave a row blank.
            for (int i = 0; i < 5; i++)
                Ui.Get<TextBox>(f, "m_Edit_Sam" + (i + 1) + "_2").Text = sam[i];
        }

        static string Text(FormCalD02 f, string control)
        {
            return Ui.Get<Control>(f, control).Text;
        }

        /// <summary>Reads one register of the module at CGlobalVar.ADDR, signed.</summary>
        static int Reg(int reg)
        {
            CComunication c = CGlobalVar.m_SerialComu;
            // This is a standard Modbus read-holding-registers request (function 3) for one
            // register. The register number is split high byte then low byte, so register 0x0104
            // becomes bytes 1 and 4.
            byte[] req = { (byte)CGlobalVar.ADDR, 3, (byte)(reg >> 8), (byte)reg, 0, 1 };
            req.CopyTo(c.m_SendModbus, 0);
            c.m_nSendModLenth = 6;
            // The expected reply is address, function, byte count and two data bytes.
            c.m_nRecvModLenth = 5;
            Assert.True(c.Write485Cmd());
            Thread.Sleep(100);
            Assert.True(c.ReadMoudbus(), "no reply for register " + reg);
            // The cast to short sign-extends the big-endian value, so a reply of 0xFF 0x97 becomes
            // -105 rather than 65431.
            return (short)(c.m_RecvModbus[3] << 8 | c.m_RecvModbus[4]);
        }

        [Fact]
        public void PresetParametersWritesRangeUnitPointsFormatAndSpan()
        {
            Open(f =>
            {
                Fill(f, "3", 1, "-10.5", "250.5", "0", "0", "100", "0", "200");
                // Range index 7 is sent as code 0, so the check below expects register 0x43 to
                // read 0.
                Ui.Get<ComboBox>(f, "m_cmb_SigRange2").SelectedIndex = 7;   //+/-80mV: code 0
                Ui.Get<ComboBox>(f, "m_cmb_PressUnit2").SelectedIndex = 1;  //kPa
                Ui.Click(f, "m_button_PreCal2");
                Assert.Equal(new[] { "参数设置完成！" }, Ui.Messages);
                // With format 1 the span is stored times ten. So -10.5 and 250.5 become -105 and
                // 2505 in registers 0x1E and 0x1D, next to range 0x43, unit 0x40, point count 0x42
                // and format 0x1F.
                Assert.Equal(new[] { 0, 1, 3, 1, -105, 2505 }, new[] { 0x43, 0x40, 0x42, 0x1F, 0x1E, 0x1D }.Select(Reg));
            });
        }

        [Fact]
        public void ReadParametersShowsTheModulesValues()
        {
            Open(f =>
            {
                // Every field is first set to a value unlike the module's, so the assertion shows
                // the read replaced each of them.
                Fill(f, "2", 4, "0", "1", "0", "0", "0", "0", "1");
                Ui.Get<ComboBox>(f, "m_cmb_SigRange2").SelectedIndex = 0;
                Ui.Get<ComboBox>(f, "m_cmb_PressUnit2").SelectedIndex = 7;
                Ui.Click(f, "m_button_ReadReset2");
                Assert.Empty(Ui.Messages);
                Assert.Equal(new[] { "+/-10mV", "MPa", "5", "2位小数(XXX.XX)", "0.0000", "300.0000" },
                    new[] { "m_cmb_SigRange2", "m_cmb_PressUnit2", "m_cmb_SamNum2", "m_cmb_DataFormat2", "m_Edit_PressMin2", "m_Edit_PressMax2" }
                    .Select(c => Text(f, c)));
            });
        }

        [Fact]
        public void ReadParametersRefusesAUnitOutsideTheList()
        {
            Open(f =>
            {
                CComunication c = CGlobalVar.m_SerialComu;
                // This is a Modbus write-single-register request (function 6) that sets register
                // 0x40, the unit, to 8. The module echoes the request, so the send and receive
                // lengths are both 6.
                new byte[] { (byte)CGlobalVar.ADDR, 6, 0, 0x40, 0, 8 }.CopyTo(c.m_SendModbus, 0);   //unit code 8: past the 8 units
                c.m_nSendModLenth = c.m_nRecvModLenth = 6;
                Assert.True(c.Write485Cmd());
                Thread.Sleep(100);
                Assert.True(c.ReadMoudbus());
                Ui.Click(f, "m_button_ReadReset2");
                Assert.Equal(new[] { "模块参数尚未设置，请先设置模块！" }, Ui.Messages);
            });
        }

        [Fact]
        public void SamplePointsShowTheAdCountOfTheirPressure()
        {
            Open(f =>
            {
                var sent = new List<int>();
                // Each sample is packed as point * 100000 + scaled pressure. Point 1 at 12.5 with
                // two decimals gives 100000 + 1250 = 101250.
                Ui.When<FormSamD02>(s => { sent.Add(s.m_nSamNum * 100000 + s.m_nSamPress); Ui.Click(s, "m_button_OK"); });
                Fill(f, "5", 2, "0", "300", "12.5", "50", "100", "150", "250.25");
                Ui.Click(f, "m_button_Sam1_2");
                Ui.Click(f, "m_button_Sam5_2");
                Assert.Equal(new[] { 101250, 525025 }, sent);
                // The module derives AD from the last pressure sent, so each box holds 1000 + 4
                // times that point's scaled value.
                Assert.Equal("6000", Text(f, "m_Edit_SamAD1_2"));     //1000 + 4 * 1250
                Assert.Equal("101100", Text(f, "m_Edit_SamAD5_2"));   //1000 + 4 * 25025
                Assert.Equal(new[] { "采样完成！", "采样完成！" }, Ui.Messages.Where(m => m != "初始参数尚未设置，是否设置参数！"));
                // Register 0x12 reads 1 after sampling.
                Assert.Equal(1, Reg(0x12));
            });
        }

        [Fact]
        public void AutoCalibrationWithTwoPointsSamplesPointsOneAndFiveDespiteEmptyBoxes()
        {
            Open(f =>
            {
                var sent = new List<int>();
                Ui.When<FormSamD02>(s => { sent.Add(s.m_nSamNum * 100000 + s.m_nSamPress); Ui.Click(s, "m_button_OK"); });
                // With a count of 2, only points 1 and 5 are used. The empty boxes for points 2..4
                // do not stop the job.
                Fill(f, "2", 2, "0", "300", "0.5", "", "", "", "200");
                Ui.Click(f, "m_button_AutoCalD2");
                Assert.Equal(new[] { "校准完成，请写入参数！" }, Ui.Messages);
                // 0.5 and 200 at two decimals scale to 50 and 20000. They are sent as 100050 and
                // 520000, giving AD 1200 and 81000.
                Assert.Equal(new[] { 100050, 520000 }, sent);
                Assert.Equal("1200", Text(f, "m_Edit_SamAD1_2"));
                Assert.Equal("81000", Text(f, "m_Edit_SamAD5_2"));
                // The point count of 2 is also written to register 0x42.
                Assert.Equal(2, Reg(0x42));
            });
        }

        [Fact]
        public void AutoRangeChoosesTheNarrowestRangeTheReadingFits()
        {
            Open(f =>
            {
                // The window starts on another index so the result can only come from the job.
                Ui.Get<ComboBox>(f, "m_cmb_SigRange2").SelectedIndex = 8;
                Ui.Click(f, "m_button_AutoRange2");
                //AD 61000: 8 * 61000 < 500000 but 10 * 61000 is not, so code 4, index 3
                Assert.Equal("+/-10mV", Text(f, "m_cmb_SigRange2"));
                Assert.Equal(new[] { "请加信号采样零点！", "请加信号采样最大值！", "自动测试完毕！" }, Ui.Messages);
                // After the auto-range job, register 0x43 reads 0.
                Assert.Equal(0, Reg(0x43));
            });
        }

        [Fact]
        public void AutoRangeTakesIndexSevenWhenNoCheckPassesAndEightBeyondFullScale()
        {
            //AD 281000: even 2 * 281000 is over 500000, so no check passes: index 7
            Open(f =>
            {
                // Input 70000 gives AD 1000 + 4 * 70000 = 281000.
                Ui.Get<ComboBox>(f, "m_cmb_SigRange2").SelectedIndex = 0;
                Ui.Click(f, "m_button_AutoRange2");
                Assert.Equal("+/-80mV", Text(f, "m_cmb_SigRange2"));
                Assert.Equal("自动测试完毕！", Ui.Messages.Last());
            }, 70000);
            //AD 501000 at the zero point: index 8 at once
            Open(f =>
            {
                // Input 125000 gives AD 501000, which is already past 500000 at the zero point.
                // The job ends without asking for the maximum.
                Ui.Get<ComboBox>(f, "m_cmb_SigRange2").SelectedIndex = 0;
                Ui.Click(f, "m_button_AutoRange2");
                Assert.Equal("+/-1000mV", Text(f, "m_cmb_SigRange2"));
                Assert.Equal(new[] { "请加信号采样零点！", "自动测试完毕！" }, Ui.Messages);
            }, 125000);
        }

        [Fact]
        public void WriteParametersButtonUnlocksAndStores()
        {
            Open(f =>
            {
                // The write button is checked by its parent group and caption as well as by its
                // effect.
                Assert.Equal("groupBox5", Ui.Get<Button>(f, "m_button_WriteEEP").Parent.Name);
                Assert.Equal("写入参数", Text(f, "m_button_WriteEEP"));
                Ui.Click(f, "m_button_WriteEEP");
                Assert.Equal(new[] { "参数写入完成！" }, Ui.Messages);
                // Register 0x0A holds 0x3879 after the write.
                Assert.Equal(0x3879, Reg(0x0A));
            });
        }

        [Fact]
        public void ZeroDriftMakesTheLiveValueZero()
        {
            Open(f =>
            {
                // The live value starts at the module's input, 15000.
                Assert.Equal(15000, Reg(0x0104));
                Ui.Click(f, "m_button_ZeroDrift2");
                Assert.Equal(new[] { "零飘调整完成！" }, Ui.Messages);
                // After the zero adjustment, register 0x41 reads 1 and the live value reads 0.
                Assert.Equal(1, Reg(0x41));
                Assert.Equal(0, Reg(0x0104));
            });
        }

        [Fact]
        public void LiveMeasurementShowsTheValueWithItsUnit()
        {
            Open(f =>
            {
                Ui.Click(f, "m_button_StartDis2");
                Assert.Equal("停止测量", Text(f, "m_button_StartDis2"));
                // The timer tick and the receive handler are invoked directly, so the reply is
                // read without waiting on the timer or the port event.
                Ui.Call(f, "m_timer_FormCalD_2_Tick", f, EventArgs.Empty);
                Ui.Call(f, "OnDataReceived2", CGlobalVar.m_SerialComu.m_SerialMain, null);
                // The live value 15000 is shown with two decimals as 150.00, followed by the unit
                // text.
                Assert.Equal("150.00MPa", Text(f, "m_Edit_DataOut2"));
                Ui.Click(f, "m_button_StartDis2");
                Assert.Equal("开始测量", Text(f, "m_button_StartDis2"));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void CommunicationParametersChangeAddressBaudAndParity()
        {
            // The status text is copied out inside the job and checked after Open returns.
            string status = null;
            Open(f =>
            {
                Ui.When<FormChgComu02>(c =>
                {
                    c.m_Edit_ComuAddr.Text = "7";
                    Ui.Click(c, "m_button_ChgAddr");
                    c.m_cmb_bps.Text = "4800";
                    Ui.Click(c, "m_button_ChgBps");
                    c.m_cmb_Parity.Text = "Even";
                    Ui.Click(c, "m_button_ChgJY");
                    Ui.Click(c, "m_button_OK");
                });
                Ui.Click(f, "m_button_ChgParam2");
                Assert.Equal(Enumerable.Repeat("通信参数修改完毕！", 3), Ui.Messages);
                // The form updates the shared address, so the following Reg calls already go to
                // address 7.
                Assert.Equal(7, CGlobalVar.ADDR);
                // Registers 0x0D, 0x0F and 0x44 then read 7, 2 and 2 for the address, baud and
                // parity settings.
                Assert.Equal(new[] { 7, 2, 2 }, new[] { 0x0D, 0x0F, 0x44 }.Select(Reg));
                FormD01PMain main = Application.OpenForms.OfType<FormD01PMain>().Single(m => m.Visible);
                status = Ui.Get<TextBox>(main, "m_Edit_MainCalCom").Text;
            });
            Assert.Equal("COM1：4800：Even", status);
        }

        [Fact]
        public void BackSavesTheSettingsWithinTheFormatsSpanLimits()
        {
            // FormCalD02 saves to the same settings file as FormCalA, so the file is deleted
            // before and after this test.
            File.Delete(Application.StartupPath + "/CalD01ASet.cfg");
            Open(f =>
            {
                Fill(f, "3", 3, "-1", "20", "0", "1", "2", "3", "4");
                // With format 3 the group caption shows span limits of ±30.000.
                Assert.Equal("量程设定(-30.000≤信号范围≤30.000)", Text(f, "m_groupBox_Range2"));
                Ui.Get<TextBox>(f, "m_Edit_PressMax2").Text = "30.5";
                Ui.Get<TextBox>(f, "m_Edit_PressMin2").Text = "-31";
                Assert.Equal(new[] { "信号设置超出范围！", "信号设置超出范围！" }, Ui.Messages);
                // Each out-of-limit entry shows a message and is replaced. The maximum becomes
                // "30.0" and the minimum becomes "0".
                Assert.Equal("30.0", Text(f, "m_Edit_PressMax2"));
                Assert.Equal("0", Text(f, "m_Edit_PressMin2"));
                Ui.Click(f, "m_button_Back2");
                Assert.False(f.Visible);
                // A new window loads the saved file, so it must show the corrected span and every
                // field set here.
                using (var next = new FormCalD02())
                    Assert.Equal(new[] { "+/-10mV", "MPa", "3", "3位小数(XX.XXX)", "0", "30.0", "0", "1", "2", "3", "4" },
                        new[] { "m_cmb_SigRange2", "m_cmb_PressUnit2", "m_cmb_SamNum2", "m_cmb_DataFormat2", "m_Edit_PressMin2", "m_Edit_PressMax2",
                            "m_Edit_Sam1_2", "m_Edit_Sam2_2", "m_Edit_Sam3_2", "m_Edit_Sam4_2", "m_Edit_Sam5_2" }.Select(c => Text(next, c)));
            });
            File.Delete(Application.StartupPath + "/CalD01ASet.cfg");
        }

        [Fact]
        public void InputChecksShowTheirMessageAndSendNothing()
        {
            Open(f =>
            {
                // The expected messages match these clicks in order. A blank minimum fails both
                // Sam1 and AutoCal, the AutoCal on the span.
                Fill(f, "3", 2, "", "300", "10", "", "20", "", "30");
                Ui.Click(f, "m_button_Sam1_2");       //no span
                Ui.Click(f, "m_button_AutoCalD2");
                Fill(f, "3", 2, "0", "300", "10", "", "20", "", "");
                Ui.Click(f, "m_button_AutoCalD2");    //point 5 of 3 empty
                // Point 5 is set to 301, past the 0..300 span, so both Sam5 and AutoCal report it
                // out of range.
                Fill(f, "3", 2, "0", "300", "10", "", "20", "", "301");
                Ui.Click(f, "m_button_Sam5_2");       //beyond the span
                Ui.Click(f, "m_button_AutoCalD2");
                Fill(f, "3", 2, "0", "300", "10", "", "2O", "", "30");     //a letter O in a number
                Ui.Click(f, "m_button_Sam3_2");
                Ui.Click(f, "m_button_AutoCalD2");
                // A letter O in place of a zero in the minimum makes the preset fail its span
                // check.
                Fill(f, "3", 2, "O", "300", "10", "", "20", "", "30");
                Ui.Click(f, "m_button_PreCal2");
                Ui.When<FormChgComu02>(c =>
                {
                    // In the dialog, OK validates the address, baud and parity fields too. So 256,
                    // blank and 0 each give the address message, and OK or the change button gives
                    // each baud and parity message.
                    c.m_Edit_ComuAddr.Text = "256";
                    Ui.Click(c, "m_button_OK");
                    c.m_Edit_ComuAddr.Text = "";
                    Ui.Click(c, "m_button_OK");
                    c.m_Edit_ComuAddr.Text = "0";
                    Ui.Click(c, "m_button_ChgAddr");
                    c.m_Edit_ComuAddr.Text = "1";
                    c.m_cmb_bps.Text = "1200";
                    Ui.Click(c, "m_button_OK");
                    Ui.Click(c, "m_button_ChgBps");
                    c.m_cmb_bps.Text = "9600";
                    c.m_cmb_Parity.Text = "Mark";
                    Ui.Click(c, "m_button_OK");
                    Ui.Click(c, "m_button_ChgJY");
                });
                Ui.Click(f, "m_button_ChgParam2");
                Assert.Equal(new[] { "请设置采样参数！", "请设置校准量程！", "请设置采样参数！", "采样点超出范围，请重新设置！", "采样点超出范围，请重新设置！",
                    "请设置采样参数！", "请设置采样参数！", "请设置校准量程！",
                    "地址超出范围！", "地址超出范围！", "地址超出范围！", "波特率选择错误！", "波特率选择错误！", "奇偶校验选择错误！", "奇偶校验选择错误！" }, Ui.Messages);
                // After all the rejected inputs, the address and registers still hold the module's
                // start values.
                Assert.Equal(1, CGlobalVar.ADDR);
                Assert.Equal(new[] { 4, 5, 1, 3, 0 }, new[] { 0x43, 0x42, 0x0D, 0x0F, 0x44 }.Select(Reg));   //the module's start values

                // With the port closed the settings dialog still opens.
                CGlobalVar.m_SerialComu.m_SerialMain.Close();
                bool opened = false;
                Ui.When<FormChgComu02>(c => opened = true);
                Ui.Click(f, "m_button_ChgParam2");
                Assert.True(opened);
            });
        }
    }
}
