/*
 * Tests each job of the FormCalA window against the StandIn D01A module at address 3, opening the
 * window through the main form's search button so that CGlobalVar.FrmCalA is the instance under
 * test. Each test fills the window's boxes and combo boxes through Ui.Get, clicks buttons, answers
 * any child dialog with a Ui.When handler, and checks the order of Ui.Messages. It then checks the
 * module's state with framed requests sent through CGlobalVar.m_SerialComu. Frame writes a request
 * and reads its reply, and Param decodes a 16-bit parameter from that reply. Expected AD counts
 * follow the module's rule AD = 1000 + 4 * input.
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
    /// FormCalA's jobs, each through CGlobalVar.FrmCalA as the main window opens it for the
    /// stand-in D01A module (address 3), which starts with range code 4, unit 0, 5 points, input
    /// 15000 (AD = 1000 + 4 * input) and output points 4000..20000.
    /// </summary>
    public class FormCalATests
    {
        /// <summary>
        /// Sampling tests filter this message out of Ui.Messages, because it may or may not appear
        /// before a sample.
        /// </summary>
        const string Prompt = "初始参数尚未设置，是否设置参数！";
        /// <summary>
        /// The window loads its settings from this file when it is built and saves them to it on
        /// Back, so the test that writes it deletes it before and after.
        /// </summary>
        static readonly string s_cfg = Application.StartupPath + "/CalD01ASet.cfg";
        /// <summary>
        /// Written by the output-current job. Tests that read it delete it first, so a value from
        /// an earlier run cannot match by chance.
        /// </summary>
        static readonly string s_adjust = Application.StartupPath + "/CalD01IAdjust.ini";

        /// <summary>Runs a job on FrmCalA opened from the main window with the stand-in D01A module.</summary>
        static void Open(Action<FormCalA> job)
        {
            // The module exists only inside this using block. The window is opened and the job is
            // run on the UI thread before the module is disposed.
            using (new StandIn("D01A", 3))
                Ui.Run(() => StandIn.OpenFromMain<FormCalA>("m_button_Search", f =>
                {
                    // Confirms the button opened the shared global instance and not a fresh form.
                    Assert.Same(CGlobalVar.FrmCalA, f);
                    job(f);
                }));
        }

        /// <summary>
        /// Shorthand for fetching a named child control of the given type.
        /// </summary>
        static T C<T>(FormCalA f, string name) { return Ui.Get<T>(f, name); }
        static TextBox Box(FormCalA f, string name) { return Ui.Get<TextBox>(f, name); }

        /// <summary>Sends one framed request as the forms do and returns the reply data.</summary>
        internal static List<byte> Frame(byte cmd, params byte[] data)
        {
            CComunication com = CGlobalVar.m_SerialComu;
            // The send buffer is shared and reused, so it is cleared before AddRange. Otherwise
            // bytes from the previous request would trail this one.
            com.m_SendCmd.m_data.Clear();
            com.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            // The 16-bit address is split into low and high bytes. For example, address 3 gives
            // AddrL 3 and AddrH 0.
            com.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            com.m_SendCmd.m_CmdCode = cmd;
            // The length is the data byte count cast to a byte, so the request assumes at most 255
            // data bytes.
            com.m_SendCmd.m_Length = (byte)data.Length;
            com.m_SendCmd.m_data.AddRange(data);
            Assert.True(com.WriteCmd());
            // Gives the module time to answer before ReadCmd looks for the reply.
            Thread.Sleep(100);
            Assert.True(com.ReadCmd());
            return com.m_RecvCmd.m_data;
        }

        /// <summary>
        /// Reads parameter p with command 0x11 and rebuilds it little-endian. Shift binds tighter
        /// than |, so for reply bytes 0x24, 0x13 this gives 0x24 | 0x1300 = 4900.
        /// </summary>
        static int Param(byte p)
        {
            List<byte> d = Frame(0x11, p);
            return d[0] | d[1] << 8;
        }

        /// <summary>Span 0..100 with the given sample points, unit MPa, point count by index.</summary>
        static void Setup(FormCalA f, int samNum, params string[] sam)
        {
            // The span is fixed at 0..100, so each sample value is also a percentage of full span.
            Box(f, "m_Edit_PressMin").Text = "0";
            Box(f, "m_Edit_PressMax").Text = "100";
            C<ComboBox>(f, "m_cmb_SigRange").SelectedIndex = 3;
            C<ComboBox>(f, "m_cmb_PressUnit").SelectedIndex = 0;
            C<ComboBox>(f, "m_cmb_SamNum").SelectedIndex = samNum;
            for (int i = 1; i <= 5; i++)
            {
                // Boxes past the supplied values are blanked, and every AD box is cleared. A later
                // AD value can then only come from a sample taken in the test.
                Box(f, "m_Edit_Sam" + i).Text = i <= sam.Length ? sam[i - 1] : "";
                Box(f, "m_Edit_SamAD" + i).Text = "";
            }
        }

        static bool[] EnabledRows(FormCalA f)
        {
            // A row counts as enabled only when both its sample button and its value box are
            // enabled.
            return Enumerable.Range(1, 5).Select(i => C<Button>(f, "m_button_Sam" + i).Enabled && Box(f, "m_Edit_Sam" + i).Enabled).ToArray();
        }

        [Fact]
        public void PresetWritesRangeUnitAndPointCount()
        {
            Open(f =>
            {
                Setup(f, 1);
                // Range index 1 is sent as code 6, and the module's start code 4 maps back to
                // index 3. This matches index = 7 - code.
                C<ComboBox>(f, "m_cmb_SigRange").SelectedIndex = 1;   // +/-7mV, code 7 - 1
                C<ComboBox>(f, "m_cmb_PressUnit").SelectedIndex = 3;  // bar
                Ui.Click(f, "m_button_PreCal");
                Assert.Equal(new[] { "参数设置完成！" }, Ui.Messages);
                // Parameter 9 holds the range code, 3 the unit index and 6 the point count.
                // Point-count index 1 means 3 points.
                Assert.Equal(new[] { 6, 3, 3 }, new[] { Param(9), Param(3), Param(6) });
            });
        }

        [Fact]
        public void ReadShowsTheModulesRangeUnitAndPointCount()
        {
            Open(f =>
            {
                // The window is set to other values first, so each later assertion can only pass
                // if the read overwrote it.
                Setup(f, 0);
                C<ComboBox>(f, "m_cmb_SigRange").SelectedIndex = 0;
                C<ComboBox>(f, "m_cmb_PressUnit").SelectedIndex = 5;
                Ui.Click(f, "m_button_ReadReset");
                Assert.Empty(Ui.Messages);
                // The start range code 4 maps to index 7 - 4 = 3, unit 0 is shown as MPa, and the
                // 5-point count enables all five rows.
                Assert.Equal(7 - 4, C<ComboBox>(f, "m_cmb_SigRange").SelectedIndex);
                Assert.Equal("MPa", C<ComboBox>(f, "m_cmb_PressUnit").Text);
                Assert.Equal("MPa", C<Label>(f, "m_label_Unit").Text);
                Assert.Equal("5", C<ComboBox>(f, "m_cmb_SamNum").Text);
                Assert.Equal(new[] { true, true, true, true, true }, EnabledRows(f));
            });
        }

        [Fact]
        public void ReadOfAnUnsetUnitStopsBeforeThePointCount()
        {
            Open(f =>
            {
                Setup(f, 0);
                C<ComboBox>(f, "m_cmb_SigRange").SelectedIndex = 0;
                // Command 0x10 writes parameter 3, the unit, as bytes 9 and 0, which is value 9.
                // This is outside the unit list.
                Frame(0x10, 3, 9, 0);
                Ui.Click(f, "m_button_ReadReset");
                Assert.Equal(new[] { "模块参数尚未设置，请先设置模块！" }, Ui.Messages);
                // The range was already read and applied (index 3), but the point count stays at
                // Setup's "2", so the read stopped at the unit.
                Assert.Equal(3, C<ComboBox>(f, "m_cmb_SigRange").SelectedIndex);
                Assert.Equal("2", C<ComboBox>(f, "m_cmb_SamNum").Text);
            });
        }

        [Fact]
        public void SamplePointsOneToFiveShowTheirADCounts()
        {
            Open(f =>
            {
                Setup(f, 2, "0", "20", "50", "80", "100");
                var shown = new List<string>();
                Ui.When<FormSamA>(s =>
                {
                    // Records point number, scaled pressure and both dialog boxes, then confirms
                    // the dialog so the sample goes ahead.
                    shown.Add(s.m_nSamNum + " " + s.m_nSamPress + " " + s.m_Edit_CalP.Text + " " + s.m_Edit_CalA.Text);
                    Ui.Click(s, "m_button_OK");
                });
                for (int i = 1; i <= 5; i++)
                    Ui.Click(f, "m_button_Sam" + i);
                Assert.Equal(Enumerable.Repeat("采样完成！", 5), Ui.Messages.Where(m => m != Prompt));
                // scaled pressure 30000 * Sam / 100, AD = 1000 + 4 * pressure; both span ends accepted
                Assert.Equal(new[] { "1 0 0 4", "2 6000 20 8", "3 15000 50 12", "4 24000 80 16", "5 30000 100 20" }, shown);
                // For example, point 2 at 20 gives 30000 * 20 / 100 = 6000, and AD = 1000 + 4 *
                // 6000 = 25000. Point 5 at 100 gives 30000 and AD 121000.
                Assert.Equal(new[] { "1000", "25000", "61000", "97000", "121000" },
                    Enumerable.Range(1, 5).Select(i => Box(f, "m_Edit_SamAD" + i).Text));
                // Parameter 10 reads 1 after the five samples.
                Assert.Equal(1, Param(10));
            });
        }

        [Fact]
        public void SampleCancelledKeepsTheOldAD()
        {
            Open(f =>
            {
                Setup(f, 2, "10", "20");
                Box(f, "m_Edit_SamAD2").Text = "777";
                // The handler never clicks OK, so the dialog ends without confirming and the form
                // takes the cancel path.
                Ui.When<FormSamA>(s => { });
                Ui.Click(f, "m_button_Sam2");
                Assert.Equal("校准过程取消！", Ui.Messages.Last());
                // The old AD text survives the cancel.
                Assert.Equal("777", Box(f, "m_Edit_SamAD2").Text);
                // Command 0x19 returns the module's AD as a 4-byte integer. It is still 61000,
                // from the start input of 15000, so the cancelled dialog sent no new pressure.
                Assert.Equal(1000 + 4 * 15000, BitConverter.ToInt32(Frame(0x19, 0).ToArray(), 0));
            });
        }

        [Fact]
        public void AutoCalibrationSamplesTheEnabledPointsInTurn()
        {
            Open(f =>
            {
                // Point-count index 1 means 3 points, on rows 1, 3 and 5. The blank boxes for rows
                // 2 and 4 are therefore not required.
                Setup(f, 1, "10", "", "50", "", "90");
                var points = new List<int>();
                Ui.When<FormSamA>(s => { points.Add(s.m_nSamNum); Ui.Click(s, "m_button_OK"); });
                Ui.Click(f, "m_button_AutoCal");
                Assert.Equal(new[] { "校准完成，请写入参数！" }, Ui.Messages);
                Assert.Equal(new[] { 1, 3, 5 }, points);
                // 10, 50 and 90 scale to 3000, 15000 and 27000, giving AD 13000, 61000 and 109000.
                // Disabled rows stay blank.
                Assert.Equal(new[] { "13000", "", "61000", "", "109000" },
                    Enumerable.Range(1, 5).Select(i => Box(f, "m_Edit_SamAD" + i).Text));
                Assert.Equal(new[] { 3, 1 }, new[] { Param(6), Param(10) });
            });
        }

        [Fact]
        public void AutoRangePicksTheRangeFromTheModulesAD()
        {
            Open(f =>
            {
                // The window starts on index 8 so that the result, index 3, can only come from the
                // auto-range job.
                C<ComboBox>(f, "m_cmb_SigRange").SelectedIndex = 8;
                Ui.Click(f, "m_button_AutoRange");
                Assert.Equal(new[] { "请加信号采样零点！", "请加信号采样最大值！", "自动测试完毕！" }, Ui.Messages);
                // AD 61000: 8 * 61000 < 500000 <= 10 * 61000, rank 4, index 7 - 4 (+/-10mV)
                Assert.Equal(3, C<ComboBox>(f, "m_cmb_SigRange").SelectedIndex);
                // After the auto-range job, parameter 9 reads 0.
                Assert.Equal(0, Param(9));
            });
        }

        [Fact]
        public void WriteParametersAppliesAndStores()
        {
            Open(f =>
            {
                Ui.Click(f, "m_button_WriteEEP");
                Assert.Equal(new[] { "参数写入完成！" }, Ui.Messages);
                // The last reply carries command code 0x15.
                Assert.Equal(0x15, CGlobalVar.m_SerialComu.m_RecvCmd.m_CmdCode);
            });
        }

        [Fact]
        public void OutputCurrentWritesFivePointsAndFillsTheMilliampColumn()
        {
            File.Delete(s_adjust);
            Open(f =>
            {
                string[] mA = { "4", "6", "12", "18", "20" };
                Ui.When<FormAdjustI>(a =>
                {
                    a.m_Edit_OutI1.Text = mA[0]; a.m_Edit_OutI2.Text = mA[1]; a.m_Edit_OutI3.Text = mA[2];
                    a.m_Edit_OutI4.Text = mA[3]; a.m_Edit_OutI5.Text = mA[4];
                    Ui.Click(a, "m_button_OK");
                });
                Ui.Click(f, "m_button_AdjustI");
                Assert.Equal(new[] { "电流设置完成！" }, Ui.Messages);
                // count = (4900 - 200) * (mA - 4) / 16 + 200, truncated
                Assert.Equal(new[] { 200, 787, 2550, 4312, 4900 }, Enumerable.Range(0x10, 5).Select(p => Param((byte)p)));
                // The milliamp values entered in the dialog are copied into the form's output
                // column.
                Assert.Equal(mA, Enumerable.Range(1, 5).Select(i => Box(f, "m_Edit_OutA" + i).Text));
                // The entered currents are also stored in the INI file under the section read
                // here.
                Assert.Equal("18", OperateIniFile.ReadIniData("电流参数", "OutI4", "", s_adjust));
            });
            File.Delete(s_adjust);
        }

        [Fact]
        public void BackSavesTheSettingsThatTheNextWindowReads()
        {
            File.Delete(s_cfg);
            string[] names = { "m_Edit_PressMin", "m_Edit_PressMax", "m_Edit_Sam1", "m_Edit_Sam3", "m_Edit_Sam5", "m_Edit_OutA1", "m_Edit_OutA2", "m_Edit_OutA3", "m_Edit_OutA4", "m_Edit_OutA5" };
            string[] values = { "0", "100", "10", "50", "90", "4.5", "8.5", "12.5", "16.5", "19.5" };
            try
            {
                Open(f =>
                {
                    Setup(f, 1, "10", "", "50", "", "90");
                    C<ComboBox>(f, "m_cmb_PressUnit").SelectedIndex = 3;
                    for (int i = 0; i < names.Length; i++)
                        Box(f, names[i]).Text = values[i];
                    Ui.Click(f, "m_button_Back");
                    // Back hides the window rather than closing it.
                    Assert.False(f.Visible);
                    // A second window built after Back loads its boxes, unit label, range and
                    // point count from the saved file, so every value must round-trip.
                    using (var again = new FormCalA())
                    {
                        Assert.Equal(values, names.Select(n => Box(again, n).Text));
                        Assert.Equal("bar", C<Label>(again, "m_label_UnitSam3").Text);
                        Assert.Equal(new[] { 3, 1 }, new[] { C<ComboBox>(again, "m_cmb_SigRange").SelectedIndex, C<ComboBox>(again, "m_cmb_SamNum").SelectedIndex });
                    }
                });
            }
            finally
            {
                // a settings file left in the test host's folder is read by every later run's FrmCalA
                File.Delete(s_cfg);
            }
        }

        [Fact]
        public void PointCountEnablesRowsAndUnitLabelsFollow()
        {
            Open(f =>
            {
                ComboBox num = C<ComboBox>(f, "m_cmb_SamNum");
                num.SelectedIndex = 0;
                // Point-count index 0 enables rows 1 and 5, index 1 adds row 3, and index 2
                // enables all five rows.
                Assert.Equal(new[] { true, false, false, false, true }, EnabledRows(f));
                num.SelectedIndex = 1;
                Assert.Equal(new[] { true, false, true, false, true }, EnabledRows(f));
                num.SelectedIndex = 2;
                Assert.Equal(new[] { true, true, true, true, true }, EnabledRows(f));
                // Setting the text directly, without picking a list index, is enough to update the
                // main unit label and all five point labels.
                C<ComboBox>(f, "m_cmb_PressUnit").Text = "kg/cm2";
                Assert.Equal(Enumerable.Repeat("kg/cm2", 6),
                    new[] { "m_label_Unit", "m_label_UnitSam1", "m_label_UnitSam2", "m_label_UnitSam3", "m_label_UnitSam4", "m_label_UnitSam5" }.Select(n => C<Label>(f, n).Text));
            });
        }

        [Fact]
        public void InputChecksShowTheirMessageAndSendNothing()
        {
            File.Delete(s_adjust);
            Open(f =>
            {
                Setup(f, 2, "10", "120", "");
                // The expected messages follow this order of clicks. Point 3 is empty, point 2
                // (120) is past the 0..100 span, and AutoCal fails on the empty point.
                Ui.Click(f, "m_button_Sam3");
                Ui.Click(f, "m_button_Sam2");
                Ui.Click(f, "m_button_AutoCal");
                // The unit is cleared and then typed as a value outside the list, so the preset
                // fails on the unit check. The next preset fails on the blank point count.
                C<ComboBox>(f, "m_cmb_PressUnit").SelectedIndex = -1;
                C<ComboBox>(f, "m_cmb_PressUnit").Text = "psi";
                Ui.Click(f, "m_button_PreCal");
                C<ComboBox>(f, "m_cmb_PressUnit").SelectedIndex = 0;
                C<ComboBox>(f, "m_cmb_SamNum").SelectedIndex = -1;     // no point count yet
                C<ComboBox>(f, "m_cmb_SamNum").Text = "";
                Ui.Click(f, "m_button_PreCal");
                Setup(f, 2, "10", "20", "3O", "40", "50");              // a letter O in a number
                Ui.Click(f, "m_button_Sam3");
                Ui.Click(f, "m_button_AutoCal");
                Assert.Equal(new[] { "请设置采样参数！", "采样点超出范围，请重新设置！", "请设置采样参数！", "单位选择错误！",
                    "采样点选择错误！", "请设置采样参数！", "请设置采样参数！" }, Ui.Messages);
                // The unit and point count still hold the module's start values 0 and 5, so none
                // of the rejected jobs wrote anything.
                Assert.Equal(new[] { 0, 5 }, new[] { Param(3), Param(6) });

                // Cleared so that the second assertion covers only the output-current dialog.
                Ui.Messages.Clear();
                Box(f, "m_Edit_OutA3").Text = "12";
                // the rejected entries leave the dialog open; the harness then cancels it
                Ui.When<FormAdjustI>(a =>
                {
                    // A value that does not parse and a value above 20 mA each give their own
                    // message before the harness cancels the dialog.
                    a.m_Edit_OutI3.Text = "12mA";
                    Ui.Click(a, "m_button_OK");
                    a.m_Edit_OutI3.Text = "21";
                    Ui.Click(a, "m_button_OK");
                });
                Ui.Click(f, "m_button_AdjustI");
                Assert.Equal(new[] { "参数设置错误！", "电流参数超出范围，请重新设置！", "电流设置取消！" }, Ui.Messages);
                Assert.Equal("12", Box(f, "m_Edit_OutA3").Text);
                // Parameters 0x10..0x12 keep values that this job did not write, confirming the
                // cancel sent no currents.
                Assert.Equal(new[] { 200, 1375, 12000 }, new[] { Param(0x10), Param(0x11), Param(0x12) });
            });
            File.Delete(s_adjust);
        }
    }
}
