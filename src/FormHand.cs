/*
 * Reads and writes a module's calibration parameters over the shared serial link in
 * CGlobalVar.m_SerialComu, and keeps the values last written in an INI file beside the executable.
 * Each parameter is a 16-bit value chosen by a one-byte index: a read sends command 0x11 with the
 * index and decodes the two reply bytes low byte first, and a write sends command 0x10 with the
 * index followed by the value's low and high bytes. Both button handlers reuse the one shared send
 * buffer, so every step clears the payload, refills address, code and length, calls WriteCmd,
 * pauses, then calls ReadCmd, and the first failure ends the whole sequence with a message box.
 * Settings are loaded into the controls in the constructor and saved only after a complete
 * successful write. The check box and combo handlers decide which edit boxes the user may change,
 * while the write path still validates and sends every box.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace D01校准测试
{
    public partial class FormHand : Form
    {
        /// <summary>
        /// Builds the controls, then overlays any values saved in the INI file, then locks the two
        /// raw current-count boxes until the check box is ticked.
        /// </summary>
        public FormHand()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist and their event handlers are
            // wired; loading a unit or point count here therefore also fires the combo handlers
            // that update the unit labels and the enabled sample boxes.
            ReadSettings();
            // The check box starts unchecked, so assigning false raises no CheckedChanged event;
            // that is why the two count boxes are disabled by hand on the next lines instead of
            // through the handler.
            m_checkBox_I.Checked = false;
            m_Edit_I4.Enabled = false;
            m_Edit_I20.Enabled = false;
        }
        /// <summary>
        /// Copies the unit combo's text into the range label and the five sample-point unit labels.
        /// It fires for a pick from the list, for typed text, and when the text or selected index
        /// is set in code, as ReadSettings and the read handler both do.
        /// </summary>
        private void m_cmb_PressUnit_TextChanged(object sender, EventArgs e)
        {
            m_label_Unit.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam1.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam2.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam3.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam4.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam5.Text = m_cmb_PressUnit.Text;
        }

        /// <summary>
        /// Reads each parameter from the module in a fixed order and puts it into its control:
        /// signal range, unit, point count, five sample points, optionally the two current counts,
        /// then five output currents. The progress bar advances by 7 per step. Any failed send or
        /// receive, or an out-of-range range or unit reply, shows a message and returns, leaving
        /// the controls already filled with the new values and the rest unchanged.
        /// </summary>
        private void m_button_ReadReset_Click(object sender, EventArgs e)
        {
            // With the port closed the handler returns silently, without a message and without
            // touching the progress bar.
            if (CGlobalVar.m_SerialComu.m_SerialMain.IsOpen == false)
            {
                return;
            }
            // Both raw count boxes must be non-blank even though they are only refreshed from the
            // module when the check box is ticked.
            if (m_Edit_I4.Text.Trim() == "" || m_Edit_I20.Text.Trim() == "")
            {
                MessageBox.Show("参数设置错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            int i = 0;

            // Steps add 7 each: eight steps before the optional current counts bring the bar to
            // 56, four output-current steps bring it to 84, and the last step sets it to 100. The
            // designer leaves Maximum at its default of 100, and ProgressBar.Value throws when set
            // above Maximum, so adding steps needs this arithmetic rechecked.
            m_progressBar_Hand.Value = 0;

            // The send buffer is shared with every other step and caller, so its payload must be
            // cleared first; without this the new index would be appended after the previous bytes
            // while m_Length still says one byte.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            // The device address is split into two bytes; for an address of 0x0102, m_AddrL
            // becomes 0x02 and m_AddrH becomes 0x01.
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            // Command 0x11 carries a single index byte and its reply carries the value; m_Length
            // must match the payload count, here one byte. Index 9 is the signal range.
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(9);
            // A false WriteCmd means the request could not be sent, so no reply is read.
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Blocks the UI thread for 100 ms to give the module time to answer before ReadCmd;
            // the form does not repaint during the pause, and the sequence as a whole takes over a
            // second.
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                // Reply byte 0 is the low byte and byte 1 the high byte, so bytes 0x02, 0x00 give
                // 2. With no signed cast the result lies in 0..65535, so only values above 7 fail
                // this test.
                i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                if (i<0 || i>7)
                {
                    MessageBox.Show("模块参数尚未设置，请先设置模块！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // The mapping is reversed: a reply of 0 selects index 7, "+/-80mV", and a reply of
                // 2 selects index 5, "+/-20mV". The write handler sends 7 minus the selected
                // index, so both directions agree.
                m_cmb_SigRange.SelectedIndex = 7 - i;
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 3 is the pressure unit; the reply is used directly as the combo index, and the
            // unit list has nine entries, matching the accepted range 0..8.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(3);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                if (i < 0 || i > 8)
                {
                    MessageBox.Show("模块参数尚未设置，请先设置模块！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // Setting SelectedIndex also changes the combo text, which raises TextChanged and
                // relabels all six unit labels.
                m_cmb_PressUnit.SelectedIndex = i;
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 6 is the number of calibration points; unlike the previous two replies it is
            // not range-checked here.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(6);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                // Shown as plain decimal text, so a reply of 5 gives "5"; the write handler later
                // parses this text back, and refuses anything outside 2..5.
                m_cmb_SamNum.Text = String.Format("{0:d}", i);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Indices 10 to 14 hold the five sample points, from the zero point to the full-scale
            // point, read into Sam1 to Sam5 in that order.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(10);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                // The Int16 cast makes the value signed, so sample points may be negative: bytes
                // 0x38, 0xFF give 0xFF38, which is 65336 unsigned and -200 after the cast.
                i = (Int16)(CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0]);               
                m_Edit_Sam1.Text = String.Format("{0:d}", i);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 11 fills Sam2, decoded as signed like the zero point.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(11);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = (Int16)(CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0]);
                m_Edit_Sam2.Text = String.Format("{0:d}", i);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 12 fills Sam3.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(12);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = (Int16)(CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0]);
                m_Edit_Sam3.Text = String.Format("{0:d}", i);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 13 fills Sam4.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(13);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = (Int16)(CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0]);
                m_Edit_Sam4.Text = String.Format("{0:d}", i);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 14 fills Sam5, the full-scale point.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(14);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = (Int16)(CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0]);
                m_Edit_Sam5.Text = String.Format("{0:d}", i);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;


            // The raw 4 mA and 20 mA counts, indices 21 and 22, are read only while the check box
            // is ticked; otherwise their boxes keep whatever they held. These two reads add
            // nothing to the progress bar, so its total is the same either way.
            if (m_checkBox_I.Checked == true)
            {
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(21);
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == true)
                {
                    // Decoded without the signed cast, so the count shows as 0..65535.
                    i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                    m_Edit_I4.Text = String.Format("{0:d}", i);
                }
                else
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // An extra 100 ms pause separates the two count reads, on top of the usual pause
                // before each reply.
                Thread.Sleep(100);

                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(22);
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == true)
                {
                    i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                    m_Edit_I20.Text = String.Format("{0:d}", i);
                }
                else
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            // Holds each output current in mA after scaling the reply down.
            float fOutI = 0;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Indices 16 to 20 hold the five output points, which the module reports in
            // thousandths of a mA.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(16);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                // The reply is divided by 1000, so 4000 becomes 4.0; the one-decimal format
                // rounds, so 12345 becomes 12.345 and is shown as "12.3". Writing that text back
                // unchanged sends 12300, not 12345.
                fOutI = i / 1000f;
                m_Edit_OutI1.Text = String.Format("{0:0.0}", fOutI);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 17 fills output point 2.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(17);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                fOutI = i / 1000f;
                m_Edit_OutI2.Text = String.Format("{0:0.0}", fOutI);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 18 fills output point 3.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(18);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                fOutI = i / 1000f;
                m_Edit_OutI3.Text = String.Format("{0:0.0}", fOutI);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 19 fills output point 4.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(19);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                fOutI = i / 1000f;
                m_Edit_OutI4.Text = String.Format("{0:0.0}", fOutI);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            // Index 20 fills output point 5, the last read.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(20);
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                i = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 0x100 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                fOutI = i / 1000f;
                m_Edit_OutI5.Text = String.Format("{0:0.0}", fOutI);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Jumps from 84 straight to 100 once the last value is in place.
            m_progressBar_Hand.Value = 100;

            // After the last reply has been consumed, ReadCmd is called once more, and the
            // completion message appears only when that call returns true; otherwise the handler
            // ends with no message and the bar already at 100.
            if (CGlobalVar.m_SerialComu.ReadCmd() == true)
            {
                MessageBox.Show("参数读取完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Validates every edit box first, then writes each parameter to the module in order with
        /// command 0x10, reading one reply after each write, and finishes with two fixed commands
        /// before saving the settings. The range checks for the range, unit, point count, sample
        /// points and currents run just before their own write, so a value refused partway leaves
        /// the earlier parameters already written to the module and the INI file untouched.
        /// </summary>
        private void m_button_WriteEEP_Click(object sender, EventArgs e)
        {
            // With the port closed the handler returns silently.
            if (CGlobalVar.m_SerialComu.m_SerialMain.IsOpen == false)
            {
                return;
            }

            // The bar is reset before validation, so a refused input leaves it at 0 rather than at
            // the last run's value.
            m_progressBar_Hand.Value = 0;
            // Blank current fields are reported as a parameter error, checked before the range and
            // sample fields, which get their own prompt. Both raw counts are required even when
            // the check box is not ticked and they will not be sent.
            if (m_Edit_I4.Text.Trim()=="" || m_Edit_I20.Text.Trim()=="" ||
                m_Edit_OutI1.Text.Trim()=="" || m_Edit_OutI2.Text.Trim()=="" || m_Edit_OutI3.Text.Trim()=="" ||
                m_Edit_OutI4.Text.Trim()=="" || m_Edit_OutI5.Text.Trim()=="")
            {
                MessageBox.Show("参数设置错误！","错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                return;
            }
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim()=="" || m_Edit_Sam1.Text.Trim()=="" || 
                m_Edit_Sam2.Text.Trim()=="" || m_Edit_Sam3.Text.Trim()=="" || m_Edit_Sam4.Text.Trim()=="" || m_Edit_Sam5.Text.Trim()=="")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }

            // Every value must be a number, parsed with the current culture, before the first write,
            // so malformed text shows its message and leaves the module untouched. The 4 mA and
            // 20 mA counts are whole numbers, checked only while the check box has them written.
            float fTest;
            Int16 nTest;
            // All seven range and sample fields are checked, including sample boxes the
            // point-count combo has disabled, because every one of them is sent.
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest) || !float.TryParse(m_Edit_Sam1.Text.Trim(), out fTest) ||
                !float.TryParse(m_Edit_Sam2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_Sam3.Text.Trim(), out fTest) || !float.TryParse(m_Edit_Sam4.Text.Trim(), out fTest) || !float.TryParse(m_Edit_Sam5.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Int16.TryParse also bounds the counts to -32768..32767, which is why the later
            // Convert.ToInt16 calls cannot throw; the output currents only need to be numbers
            // here, and their range is checked later.
            if ((m_checkBox_I.Checked && (!Int16.TryParse(m_Edit_I4.Text.Trim(), out nTest) || !Int16.TryParse(m_Edit_I20.Text.Trim(), out nTest))) ||
                !float.TryParse(m_Edit_OutI1.Text.Trim(), out fTest) || !float.TryParse(m_Edit_OutI2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_OutI3.Text.Trim(), out fTest) ||
                !float.TryParse(m_Edit_OutI4.Text.Trim(), out fTest) || !float.TryParse(m_Edit_OutI5.Text.Trim(), out fTest))
            {
                MessageBox.Show("参数设置错误！","错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                return;
            }
            // These bounds are used only to check the sample points and are never sent to the
            // module; if the minimum is above the maximum, every sample point is refused.
            float fmin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fmax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());

            int Temp = 0;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            // Command 0x10 writes one value: the index byte then the value's low and high bytes,
            // three payload bytes in all, which m_Length must match.
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            // The index is added before the range check; if the check refuses, the partial payload
            // stays in the buffer until the next command clears it.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(9);
            // SelectedIndex is -1 when nothing is chosen, or when the text typed into the combo is
            // not one of its items; that case is refused.
            if(m_cmb_SigRange.SelectedIndex<0 || (7-m_cmb_SigRange.SelectedIndex)<0)
            {
                MessageBox.Show("信号范围选择错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Inverse of the read mapping: "+/-10mV" at index 3 is sent as 4, giving payload bytes
            // 9, 0x04, 0x00.
            Temp = 7 - m_cmb_SigRange.SelectedIndex;
            // Low byte first, the same order the read replies use.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == false)
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(3);
            // The unit list has nine entries, so a pick from it gives 0..8, and a typed unit that
            // is not in the list gives -1 and is refused.
            Temp = m_cmb_PressUnit.SelectedIndex;
            if (Temp < 0 || Temp>10)
            {
                MessageBox.Show("单位选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == false)
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(6);
            // The point count is taken from the combo text, so "2", "3" and "5" give 2, 3 and 5.
            // It must lie in 2..5. Non-numeric text leaves 0 and is refused.
            int.TryParse(m_cmb_SamNum.Text, out Temp);
            if (Temp<2 || Temp>5)
            {
                MessageBox.Show("采样点选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The count goes out the same way, for example 5 as bytes 0x05, 0x00.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
            if (CGlobalVar.m_SerialComu.WriteCmd() == false)
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd() == false)
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_progressBar_Hand.Value += 7;

            // Each sample point must lie within the entered range, bounds included; the increasing
            // order asked for in the group title is not checked.
            float fSam = Convert.ToSingle(m_Edit_Sam1.Text.Trim());
                if (fSam < fmin || fSam > fmax)
                {
                    MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Casting the float to Int16 truncates toward zero, so "12.9" sends 12 and
                // "-200.7" sends -200. In the default unchecked context the high byte of -200
                // comes out as 0xFF, giving 0x38, 0xFF, the same bytes the read path decodes back
                // to -200.
                Temp = (Int16)fSam;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(10);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                m_progressBar_Hand.Value += 7;

                // Sam2 is validated and sent even when a point count of 2 or 3 has disabled its
                // box.
                fSam = Convert.ToSingle(m_Edit_Sam2.Text.Trim());
                if (fSam < fmin || fSam > fmax)
                {
                    MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Temp = (Int16)fSam;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(11);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                m_progressBar_Hand.Value += 7;

                // Sam3 goes to index 12.
                fSam = Convert.ToSingle(m_Edit_Sam3.Text.Trim());
                if (fSam < fmin || fSam > fmax)
                {
                    MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Temp = (Int16)fSam;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(12);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                m_progressBar_Hand.Value += 7;

                // Sam4 goes to index 13, sent whatever the point count.
                fSam = Convert.ToSingle(m_Edit_Sam4.Text.Trim());
                if (fSam < fmin || fSam > fmax)
                {
                    MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Temp = (Int16)fSam;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(13);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                m_progressBar_Hand.Value += 7;

                // Sam5, the full-scale point, goes to index 14.
                fSam = Convert.ToSingle(m_Edit_Sam5.Text.Trim());
                if (fSam < fmin || fSam > fmax)
                {
                    MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Temp = (Int16)fSam;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(14);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                m_progressBar_Hand.Value += 7;

                // The raw counts are written only while the check box is ticked, each limited to
                // 20..5000, and neither adds a progress step.
                if (m_checkBox_I.Checked == true)
                {
                    // Cannot throw here, since the text already passed Int16.TryParse with the
                    // same culture.
                    Temp = Convert.ToInt16(m_Edit_I4.Text.Trim());
                    if (Temp<20 || Temp>5000)
                    {
                        MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                    CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                    CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                    CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                    CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                    CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(21);
                    CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                    CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                    if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                    {
                        MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    Thread.Sleep(100);
                    if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                    {
                        MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    // An extra 200 ms follows each count write on top of the 100 ms before its
                    // reply.
                    Thread.Sleep(200);

                    // The 20 mA count, index 22, has the same 20..5000 limits as the 4 mA count.
                    Temp = Convert.ToInt16(m_Edit_I20.Text.Trim());
                    if (Temp < 20 || Temp > 5000)
                    {
                        MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                    CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                    CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                    CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                    CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                    CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(22);
                    CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                    CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                    if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                    {
                        MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    Thread.Sleep(100);
                    if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                    {
                        MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    Thread.Sleep(200);
                }

                // Output points are entered in mA and sent in thousandths. For example, 4 becomes
                // 4000 and 20 becomes 20000. The range 3000..23000 (3 mA to 23 mA) is checked
                // before the value is cut to the 16 bits that are sent.
                Temp = (int)(Convert.ToSingle(m_Edit_OutI1.Text.Trim()) * 1000);
                // For example "4" gives 4000 and passes, "23" gives 23000 and passes, and "25"
                // gives 25000 and is refused. The float-to-int cast truncates toward zero, so
                // digits beyond the thousandths are dropped.
                if (Temp<3000 || Temp>23000)
                {
                    MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(16);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // Each output point is followed by a 200 ms pause; the order of the pause and the
                // progress step differs between points but changes nothing.
                m_progressBar_Hand.Value += 7;
                Thread.Sleep(200);

                // Output point 2 goes to index 17.
                Temp = (int)(Convert.ToSingle(m_Edit_OutI2.Text.Trim()) * 1000);
                if (Temp < 3000 || Temp > 23000)
                {
                    MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(17);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                m_progressBar_Hand.Value += 7;
                Thread.Sleep(200);

                // Output point 3 goes to index 18.
                Temp = (int)(Convert.ToSingle(m_Edit_OutI3.Text.Trim()) * 1000);
                if (Temp < 3000 || Temp > 23000)
                {
                    MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(18);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(200);
                m_progressBar_Hand.Value += 7;

                // Output point 4 goes to index 19.
                Temp = (int)(Convert.ToSingle(m_Edit_OutI4.Text.Trim()) * 1000);
                if (Temp < 3000 || Temp > 23000)
                {
                    MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(19);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(200);
                m_progressBar_Hand.Value += 7;

                // Output point 5 goes to index 20; after this step the bar stands at 91.
                Temp = (int)(Convert.ToSingle(m_Edit_OutI5.Text.Trim()) * 1000);
                if (Temp < 3000 || Temp > 23000)
                {
                    MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(20);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Temp);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Temp >> 8));
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                m_progressBar_Hand.Value += 7;
            
                // Command 0x12 carries four fixed payload bytes, sent as they stand after every
                // value has been written, so m_Length is 4 here.
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x12;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 4;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x38);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x79);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0xEA);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x02);
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd() == false)
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                m_progressBar_Hand.Value += 7;

                // Command 0x15 with a single zero byte is the last command sent, and its reply
                // alone decides whether the completion message appears.
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x15;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0);
                if (CGlobalVar.m_SerialComu.WriteCmd() == false)
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Thread.Sleep(100);

                if (CGlobalVar.m_SerialComu.ReadCmd() == true)
                {
                    MessageBox.Show("参数写入完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // Set to 100 from 98, and only reached when every step has succeeded.
                m_progressBar_Hand.Value =  100;

                // Saving comes only after full success, so the INI file keeps the last set of
                // values the module accepted; any earlier failure leaves the file unchanged.
                SaveSettings();
        }

        /// <summary>
        /// Loads saved values from two INI sections into the controls. A key that comes back empty
        /// leaves the control's designer value, such as "4" for the first output point or "50" for
        /// the 4 mA count, in place.
        /// </summary>
        private void ReadSettings()
        {
            // The file lives in the executable's startup folder, so each installation keeps its
            // own copy.
            String strFile = Application.StartupPath + "\\CalD01HAdjust.ini";
            String Temp;

            Temp = OperateIniFile.ReadIniData("校准配置", "PressMin", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_PressMin.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("校准配置", "PressMax", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_PressMax.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("校准配置", "SigRange", "", strFile);
            if(Temp != String.Empty)
            {
                // Stored as the list index, not the text, so "3" selects "+/-10mV" and "-1" clears
                // the selection. Text that is not a number makes Convert.ToInt16 throw inside the
                // constructor.
                m_cmb_SigRange.SelectedIndex = Convert.ToInt16(Temp);
            }
            Temp = OperateIniFile.ReadIniData("校准配置", "PressUnit", "", strFile);
            if(Temp != String.Empty)
            {
                // Stored as text; setting it fires TextChanged, which sets the same six labels
                // that are also assigned directly below.
                m_cmb_PressUnit.Text = Temp;
                m_label_Unit.Text = Temp;
                m_label_UnitSam1.Text = Temp;
                m_label_UnitSam2.Text = Temp;
                m_label_UnitSam3.Text = Temp;
                m_label_UnitSam4.Text = Temp;
                m_label_UnitSam5.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("校准配置", "SamNum", "", strFile);
            if(Temp != String.Empty)
            {
                // Stored as the list index: 0, 1 and 2 stand for "2", "3" and "5" points. Setting
                // it fires SelectedIndexChanged, so "1" selects "3" and enables Sam1, Sam3 and
                // Sam5.
                m_cmb_SamNum.SelectedIndex = Convert.ToInt16(Temp);
            }
            Temp = OperateIniFile.ReadIniData("校准配置", "Sam1", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_Sam1.Text  = Temp;
            }
            Temp = OperateIniFile.ReadIniData("校准配置", "Sam2", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_Sam2.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("校准配置", "Sam3", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_Sam3.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("校准配置", "Sam4", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_Sam4.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("校准配置", "Sam5", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_Sam5.Text = Temp;
            }
            // The raw counts are loaded even though their boxes stay disabled until the check box
            // is ticked.
            Temp = OperateIniFile.ReadIniData("电流参数", "4mA", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_I4.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("电流参数", "20mA", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_I20.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("电流参数", "OutI1", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_OutI1.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("电流参数", "OutI2", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_OutI2.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("电流参数", "OutI3", "", strFile);
            if(Temp != String.Empty)
            {
                m_Edit_OutI3.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("电流参数", "OutI4", "", strFile);
            if (Temp != String.Empty)
            {
                m_Edit_OutI4.Text = Temp;
            }
            Temp = OperateIniFile.ReadIniData("电流参数", "OutI5", "", strFile);
            if (Temp != String.Empty)
            {
                m_Edit_OutI5.Text = Temp;
            }
        }

        /// <summary>
        /// Writes every control back to the INI file, using the same keys ReadSettings reads. The
        /// first WriteIniData that returns false stops the method, so later keys keep their
        /// previous contents, and nothing is reported to the user.
        /// </summary>
        private void SaveSettings()
        {
            String strFile = Application.StartupPath + "\\CalD01HAdjust.ini";
            String Temp;

            // Saved as the index so ReadSettings can restore the selection; nothing selected is
            // saved as "-1".
            Temp = Convert.ToString(m_cmb_SigRange.SelectedIndex);
            if(OperateIniFile.WriteIniData("校准配置", "SigRange", Temp, strFile) == false)
            {
                return;
            }
            // The unit is saved as its text, which ReadSettings puts back into the combo and the
            // labels.
            Temp = m_cmb_PressUnit.Text;
            if(OperateIniFile.WriteIniData("校准配置", "PressUnit", Temp, strFile) == false)
            {
                return;
            }
            // Also saved as the index, so a count of "5" is stored as "2".
            Temp = Convert.ToString(m_cmb_SamNum.SelectedIndex);
            if(OperateIniFile.WriteIniData("校准配置", "SamNum", Temp, strFile) == false)
            {
                return;
            }
            // Edit box text is saved exactly as typed, untrimmed, including boxes that are
            // disabled.
            Temp = m_Edit_Sam1.Text;
            if(OperateIniFile.WriteIniData("校准配置", "Sam1", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_Sam2.Text;
            if(OperateIniFile.WriteIniData("校准配置", "Sam2", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_Sam3.Text;
            if(OperateIniFile.WriteIniData("校准配置", "Sam3", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_Sam4.Text;
            if(OperateIniFile.WriteIniData("校准配置", "Sam4", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_Sam5.Text;
            if(OperateIniFile.WriteIniData("校准配置", "Sam5", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_PressMin.Text;
            if(OperateIniFile.WriteIniData("校准配置", "PressMin", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_PressMax.Text;
            if(OperateIniFile.WriteIniData("校准配置", "PressMax", Temp, strFile) == false)
            {
                return;
            }
            // Saved even when the check box is unticked, so values loaded or read earlier carry
            // over to the next session.
            Temp = m_Edit_I4.Text;
            if(OperateIniFile.WriteIniData("电流参数", "4mA", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_I20.Text;
            if(OperateIniFile.WriteIniData("电流参数", "20mA", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_OutI1.Text;
            if(OperateIniFile.WriteIniData("电流参数", "OutI1", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_OutI2.Text;
            if(OperateIniFile.WriteIniData("电流参数", "OutI2", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_OutI3.Text;
            if(OperateIniFile.WriteIniData("电流参数", "OutI3", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_OutI4.Text;
            if(OperateIniFile.WriteIniData("电流参数", "OutI4", Temp, strFile) == false)
            {
                return;
            }
            Temp = m_Edit_OutI5.Text;
            if(OperateIniFile.WriteIniData("电流参数", "OutI5", Temp, strFile) == false)
            {
                return;
            }
        }

        /// <summary>
        /// Unlocks the two raw count boxes only while ticked; the same flag decides whether the
        /// read and write handlers touch indices 21 and 22.
        /// </summary>
        private void m_checkBox_I_CheckedChanged(object sender, EventArgs e)
        {
            if(m_checkBox_I.Checked == true)
            {
                m_Edit_I4.Enabled = true;
                m_Edit_I20.Enabled = true;
            }
            else
            {
                m_Edit_I4.Enabled = false;
                m_Edit_I20.Enabled = false;
            }
        }

        /// <summary>
        /// Enables only the sample boxes the chosen count uses: "2" keeps the zero and full-scale
        /// points Sam1 and Sam5, "3" adds the middle point Sam3, and "5" enables all five. Other
        /// text leaves the previous state alone, and disabled boxes keep their text, which the
        /// write handler still validates and sends.
        /// </summary>
        private void m_cmb_SamNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_cmb_SamNum.Text == "2")
            {
                m_Edit_Sam1.Enabled = true;
                m_Edit_Sam2.Enabled = false;
                m_Edit_Sam3.Enabled = false;
                m_Edit_Sam4.Enabled = false;
                m_Edit_Sam5.Enabled = true;
            }
            else if(m_cmb_SamNum.Text == "3")
            {
                m_Edit_Sam1.Enabled = true;
                m_Edit_Sam2.Enabled = false;
                m_Edit_Sam3.Enabled = true;
                m_Edit_Sam4.Enabled = false;
                m_Edit_Sam5.Enabled = true;
            }
            else if(m_cmb_SamNum.Text == "5")
            {
                m_Edit_Sam1.Enabled = true;
                m_Edit_Sam2.Enabled = true;
                m_Edit_Sam3.Enabled = true;
                m_Edit_Sam4.Enabled = true;
                m_Edit_Sam5.Enabled = true;
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so clicking it closes the form when
        /// it is shown with ShowDialog; the handler adds nothing to that.
        /// </summary>
        private void m_button_Cancel_Click(object sender, EventArgs e)
        {

        }

        
    }
}
