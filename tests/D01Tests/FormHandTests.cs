/*
 * Exercises the D01H setup window against a StandIn module at address 3. It covers reading and
 * writing parameters, the current-box unlock, point-count rows and unit labels, Cancel, and input
 * checks. Open creates the StandIn and opens FormHand from the main window's D01H search button.
 * Tests fill controls through Box and Cmb, which add the m_Edit_ and m_cmb_ prefixes, click
 * buttons, then compare Ui's recorded messages and control contents. Fill sets values unlike the
 * module's start values, so a later read shows which values came from the module.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using D01校准测试;
using Xunit;

namespace D01Tests
{
    /// <summary>
    /// FormHand's jobs, in the window the main window opens for the stand-in D01H module at
    /// address 3 (start values: range code 4, unit 0, 5 points, Sam 0/25/50/75/100, 4 mA count
    /// 906, 20 mA count 4532, output points 4000..20000 uA).
    /// </summary>
    public class FormHandTests
    {
        /// <summary>
        /// Settings file that a parameter write saves and that a new FormHand loads; the write test
        /// deletes it first.
        /// </summary>
        static readonly string s_ini = Application.StartupPath + "/CalD01HAdjust.ini";

        /// <summary>Does job in the window as the main window opens it.</summary>
        static void Open(Action<FormHand> job)
        {
            using (new StandIn("D01H", 3))
                Ui.Run(() => StandIn.OpenFromMain("m_button_SearchD01h", job));
        }

        static TextBox Box(Form f, string name) { return Ui.Get<TextBox>(f, "m_Edit_" + name); }
        static ComboBox Cmb(Form f, string name) { return Ui.Get<ComboBox>(f, "m_cmb_" + name); }

        static string[] Texts(Form f, params string[] names)
        {
            return names.Select(n => Box(f, n).Text).ToArray();
        }

        static readonly string[] s_sam = { "Sam1", "Sam2", "Sam3", "Sam4", "Sam5" };
        static readonly string[] s_out = { "OutI1", "OutI2", "OutI3", "OutI4", "OutI5" };

        /// <summary>
        /// Pairs names and texts by position, so texts needs at least as many entries as names.
        /// </summary>
        static void Set(Form f, string[] names, params string[] texts)
        {
            for (int i = 0; i < names.Length; i++)
                Box(f, names[i]).Text = texts[i];
        }

        /// <summary>Fills the form with valid values that differ from the module's start values.</summary>
        static void Fill(Form f)
        {
            Cmb(f, "SigRange").SelectedIndex = 1;
            Cmb(f, "PressUnit").SelectedIndex = 3;
            // Count index 1 is 3 points, which enables Sam1, Sam3 and Sam5.
            Cmb(f, "SamNum").SelectedIndex = 1;
            Box(f, "PressMin").Text = "-40";
            Box(f, "PressMax").Text = "200";
            Set(f, s_sam, "-40", "40", "80", "120", "160");
            // I4 and I20 take part only while this box is checked, so Fill checks it before
            // setting them.
            Ui.Get<CheckBox>(f, "m_checkBox_I").Checked = true;
            Box(f, "I4").Text = "1000";
            Box(f, "I20").Text = "4000";
            // Output currents in mA; the module holds them in uA, so 4.5 is kept as 4500.
            Set(f, s_out, "4.5", "8.5", "12", "16", "19.5");
        }

        [Fact]
        public void ReadParametersFillsEveryFieldFromTheModule()
        {
            Open(f =>
            {
                Fill(f);
                // Blanking the point and output boxes after Fill means every checked value had to
                // come from the read.
                Set(f, s_sam, "", "", "", "", "");
                Set(f, s_out, "", "", "", "", "");
                Ui.Click(f, "m_button_ReadReset");

                Assert.Equal(new[] { "参数读取完成！" }, Ui.Messages);
                Assert.Equal(100, Ui.Get<ProgressBar>(f, "m_progressBar_Hand").Value);
                // Range code 4 shows at index 7 - 4 = 3, and unit 0 shows as MPa.
                Assert.Equal(7 - 4, Cmb(f, "SigRange").SelectedIndex);
                Assert.Equal("MPa", Cmb(f, "PressUnit").Text);
                Assert.Equal("5", Cmb(f, "SamNum").Text);
                Assert.Equal(new[] { "0", "25", "50", "75", "100" }, Texts(f, s_sam));
                Assert.Equal(new[] { "906", "4532" }, Texts(f, "I4", "I20"));
                // Output points held in uA are shown in mA with one decimal, so 4000 becomes 4.0.
                Assert.Equal(new[] { "4.0", "8.0", "12.0", "16.0", "20.0" }, Texts(f, s_out));
            });
        }

        [Fact]
        public void WriteParametersStoresEveryFieldInTheModuleAndTheSettingsFile()
        {
            File.Delete(s_ini);
            Open(f =>
            {
                Fill(f);
                Ui.Click(f, "m_button_WriteEEP");
                Assert.Equal(new[] { "参数写入完成！" }, Ui.Messages);
                Assert.Equal(100, Ui.Get<ProgressBar>(f, "m_progressBar_Hand").Value);

                // Read back from the module.
                Cmb(f, "SigRange").SelectedIndex = 7;
                Cmb(f, "PressUnit").SelectedIndex = 0;
                Set(f, s_sam, "", "", "", "", "");
                Set(f, s_out, "", "", "", "", "");
                Box(f, "I4").Text = Box(f, "I20").Text = "1";
                Ui.Click(f, "m_button_ReadReset");
                Assert.Equal(1, Cmb(f, "SigRange").SelectedIndex);
                Assert.Equal("bar", Cmb(f, "PressUnit").Text);
                Assert.Equal("3", Cmb(f, "SamNum").Text);
                Assert.Equal(new[] { "-40", "40", "80", "120", "160" }, Texts(f, s_sam));
                Assert.Equal(new[] { "1000", "4000" }, Texts(f, "I4", "I20"));
                // Outputs read from the module show one decimal (12.0), unlike the typed "12".
                Assert.Equal(new[] { "4.5", "8.5", "12.0", "16.0", "19.5" }, Texts(f, s_out));
            });

            // The window as created again at the next start.
            using (var f = new FormHand())
            {
                // The new window loads s_ini: outputs keep the typed text (12, not 12.0), and the
                // point unit labels follow the unit.
                Assert.Equal(1, Cmb(f, "SigRange").SelectedIndex);
                Assert.Equal("bar", Cmb(f, "PressUnit").Text);
                Assert.Equal("bar", Ui.Get<Label>(f, "m_label_UnitSam5").Text);
                Assert.Equal("3", Cmb(f, "SamNum").Text);
                Assert.Equal(new[] { "-40", "200" }, Texts(f, "PressMin", "PressMax"));
                Assert.Equal(new[] { "-40", "40", "80", "120", "160" }, Texts(f, s_sam));
                Assert.Equal(new[] { "1000", "4000" }, Texts(f, "I4", "I20"));
                Assert.Equal(new[] { "4.5", "8.5", "12", "16", "19.5" }, Texts(f, s_out));
                // The unlock box starts unchecked in a new window, so I4 is disabled.
                Assert.False(Box(f, "I4").Enabled);
            }
        }

        [Fact]
        public void CurrentBoxesAreEditableReadAndWrittenOnlyWhileUnlocked()
        {
            Open(f =>
            {
                CheckBox unlock = Ui.Get<CheckBox>(f, "m_checkBox_I");
                Fill(f);
                // Unchecking disables both current boxes; the 7s typed afterwards are neither
                // written by the write nor replaced by the read.
                unlock.Checked = false;
                Assert.False(Box(f, "I4").Enabled || Box(f, "I20").Enabled);
                Box(f, "I4").Text = Box(f, "I20").Text = "7";
                Ui.Click(f, "m_button_WriteEEP");
                Ui.Click(f, "m_button_ReadReset");
                Assert.Equal(new[] { "7", "7" }, Texts(f, "I4", "I20"));

                unlock.Checked = true;
                Assert.True(Box(f, "I4").Enabled && Box(f, "I20").Enabled);
                Ui.Click(f, "m_button_ReadReset");
                // Once unlocked, the read shows the module's start counts 906 and 4532, so the
                // locked write did not store Fill's 1000 and 4000.
                Assert.Equal(new[] { "906", "4532" }, Texts(f, "I4", "I20"));
                Assert.Equal(new[] { "参数写入完成！", "参数读取完成！", "参数读取完成！" }, Ui.Messages);
            });
        }

        [Fact]
        public void PointCountEnablesItsRowsUnitLabelsFollowAndCancelCloses()
        {
            FormHand window = null;
            Open(f =>
            {
                window = f;
                ComboBox count = Cmb(f, "SamNum");
                // Expected enabled pattern of Sam1..Sam5 for each count: 2 points use 1 and 5, 3
                // points use 1, 3 and 5, and 5 points use all five.
                foreach (var c in new[] { new { i = 0, on = "10001" }, new { i = 1, on = "10101" }, new { i = 2, on = "11111" } })
                {
                    count.SelectedIndex = c.i;
                    Assert.Equal(c.on, string.Concat(s_sam.Select(n => Box(f, n).Enabled ? "1" : "0")));
                }
                // Changing the unit text updates the main unit label and all five point labels,
                // without any message.
                Cmb(f, "PressUnit").Text = "psi";
                Assert.All(new[] { "Unit", "UnitSam1", "UnitSam2", "UnitSam3", "UnitSam4", "UnitSam5" },
                    n => Assert.Equal("psi", Ui.Get<Label>(f, "m_label_" + n).Text));
                Assert.Empty(Ui.Messages);
                // Cancel sets DialogResult.Cancel, and once Open returns the window is no longer
                // visible.
                Ui.Click(f, "m_button_Cancel");
                Assert.Equal(DialogResult.Cancel, f.DialogResult);
            });
            Assert.False(window.Visible);
        }

        [Fact]
        public void ReadStopsAtARangeCodeOutsideTheList()
        {
            Open(f =>
            {
                Fill(f);
                Cmb(f, "SigRange").SelectedIndex = -1;   // no range picked: refused, not written as code 7 - (-1) = 8
                Ui.Click(f, "m_button_WriteEEP");
                FormCalATests.Frame(0x10, 9, 8, 0);     // range code 8
                Box(f, "Sam5").Text = "";
                Ui.Click(f, "m_button_ReadReset");
                // The write is refused for the missing range. Reading range code 8 stops with the
                // module-not-set message before Sam5 is filled.
                Assert.Equal(new[] { "信号范围选择错误！", "模块参数尚未设置，请先设置模块！" }, Ui.Messages);
                Assert.Equal("", Box(f, "Sam5").Text);
            });
        }

        [Fact]
        public void InputChecksShowTheirMessage()
        {
            Open(f =>
            {
                Fill(f);
                // With a blank I4 while unlocked, both read and write refuse with the
                // parameter-error message.
                Cmb(f, "SigRange").SelectedIndex = 0;
                Box(f, "I4").Text = "";
                Ui.Click(f, "m_button_ReadReset");
                Ui.Click(f, "m_button_WriteEEP");
                Box(f, "I4").Text = "1000";
                // A blank span min gives the sample-parameters message.
                Box(f, "PressMin").Text = " ";
                Ui.Click(f, "m_button_WriteEEP");
                Assert.Equal(new[] { "参数设置错误！", "参数设置错误！", "请设置采样参数！" }, Ui.Messages);
                Ui.Click(f, "m_button_ReadReset");
                // The read shows index 3 from the module's start code 4, so none of the refused
                // writes reached the module.
                Assert.Equal(7 - 4, Cmb(f, "SigRange").SelectedIndex);   // nothing was written

                Fill(f);
                Ui.Messages.Clear();
                // 200.5 lies above the span max of 200.
                Box(f, "Sam3").Text = "200.5";
                Ui.Click(f, "m_button_WriteEEP");
                Fill(f);
                Box(f, "I20").Text = "5001";
                Ui.Click(f, "m_button_WriteEEP");
                Fill(f);
                // 2.9 mA is also outside the accepted output current range.
                Box(f, "OutI2").Text = "2.9";
                Ui.Click(f, "m_button_WriteEEP");
                Fill(f);
                Box(f, "OutI2").Text = "70";       // 70000 uA is beyond 16 bits
                Ui.Click(f, "m_button_WriteEEP");
                Assert.Equal(new[] { "采样点超出范围，请重新设置！", "电流参数超出范围，请重新设置！", "电流参数超出范围，请重新设置！",
                    "电流参数超出范围，请重新设置！" }, Ui.Messages);

                // Text that is not a number is refused before anything is written.
                Ui.Messages.Clear();
                Fill(f);
                // "4O" holds a letter O and gives the sample-parameters message; 4000.5 in I20
                // gives the parameter-error message.
                Box(f, "Sam2").Text = "4O";
                Ui.Click(f, "m_button_WriteEEP");
                Fill(f);
                Box(f, "I20").Text = "4000.5";
                Ui.Click(f, "m_button_WriteEEP");
                Assert.Equal(new[] { "请设置采样参数！", "参数设置错误！" }, Ui.Messages);
                Ui.Click(f, "m_button_ReadReset");
                // Point 2's output still reads the module's start value 8.0, so neither refused
                // write changed it.
                Assert.Equal(new[] { "8.0" }, Texts(f, "OutI2"));
            });
        }
    }
}
