/*
 * Calibrates a signal module over the shared serial link in CGlobalVar.m_SerialComu. It writes the
 * range, unit and point-count settings to the device, collects an AD reading at up to five points,
 * and then commits the result. Every exchange follows one pattern: clear m_SendCmd, fill in the
 * address, command code, length and data bytes, call WriteCmd, wait 100 ms, then call ReadCmd; any
 * failure shows a message box and ends the handler. SetPreCalParam is the shared preset step, run
 * on request by the five point handlers and always by the automatic run. Each point is taken
 * through a modal FormSamA, and the four-byte reply in m_RecvCmd goes into that point's AD box,
 * while the field values persist in CalD01ASet.cfg between runs.
 */
using System;
using System.Windows.Forms;

namespace D01校准测试
{
    public partial class FormCalA : Form
    {
        /// <summary>
        /// Set to true only at the end of a fully successful SetPreCalParam, and nothing in this
        /// class clears it. The five point handlers read it to decide whether to offer the preset
        /// before sampling. Once it is true, later changes to range, unit or point count do not
        /// bring that prompt back.
        /// </summary>
        private bool m_bPreSet;

        public FormCalA()
        {
            InitializeComponent();
            // ReadSettings writes into the controls that InitializeComponent creates and wires, so
            // it has to run second.
            ReadSettings();
        }

        //读入配置文件
        private void ReadSettings()
        {
            // The path is the program's startup folder plus a fixed file name, so every run from
            // the same folder shares one settings file; SaveSettings builds the same path.
            string strIniFile = Application.StartupPath + "\\CalD01ASet.cfg";

            // Each key is read with an empty default, and an empty result leaves the control at
            // its designer value. A missing file, a missing key and a blank key therefore all
            // change nothing.
            string strRead = OperateIniFile.ReadIniData("校准配置", "PressMin", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_PressMin.Text = strRead;

            strRead = OperateIniFile.ReadIniData("校准配置", "PressMax", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_PressMax.Text = strRead;

            // SigRange is stored as a list index, not as text. Convert.ToInt16 throws on text that
            // is not a number, and an index below -1 or above 8 makes the SelectedIndex setter
            // throw, so a hand-edited value can make the constructor fail. A stored -1 is accepted
            // and means no selection.
            strRead = OperateIniFile.ReadIniData("校准配置", "SigRange", "", strIniFile);
            if (strRead != string.Empty)
                m_cmb_SigRange.SelectedIndex = Convert.ToInt16(strRead);

            // The unit is stored as its displayed text and copied to the range label and to all
            // five sample-point unit labels.
            strRead = OperateIniFile.ReadIniData("校准配置", "PressUnit", "", strIniFile);
            if (strRead != string.Empty)
            {
                m_cmb_PressUnit.Text = strRead;
                m_label_Unit.Text = strRead;   
                m_label_UnitSam1.Text = strRead;   
                m_label_UnitSam2.Text = strRead;
                m_label_UnitSam3.Text = strRead;
                m_label_UnitSam4.Text = strRead;
                m_label_UnitSam5.Text = strRead;
            }

            // SamNum is an index into the entries 2, 3 and 5, so 0, 1 and 2 are the usable values.
            // Changing the selection this way raises the selection handler, which enables the
            // point boxes for that count.
            strRead = OperateIniFile.ReadIniData("校准配置", "SamNum", "", strIniFile);
            if (strRead != string.Empty)
                m_cmb_SamNum.SelectedIndex = Convert.ToInt16(strRead);
 
            // The five point values come back as raw text; they are parsed and range-checked only
            // when a sampling or automatic button is pressed.
            strRead = OperateIniFile.ReadIniData("校准配置", "Sam1", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_Sam1.Text = strRead;  
 
            strRead = OperateIniFile.ReadIniData("校准配置", "Sam2", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_Sam2.Text = strRead;  
 
            strRead = OperateIniFile.ReadIniData("校准配置", "Sam3", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_Sam3.Text = strRead;

            strRead = OperateIniFile.ReadIniData("校准配置", "Sam4", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_Sam4.Text = strRead;

            strRead = OperateIniFile.ReadIniData("校准配置", "Sam5", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_Sam5.Text = strRead;

            // The target currents go into read-only boxes, so apart from FormAdjustI this is the
            // only place that replaces their designer defaults 4, 8, 12, 16 and 20.
            strRead = OperateIniFile.ReadIniData("校准配置", "OutA1", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_OutA1.Text = strRead;

            strRead = OperateIniFile.ReadIniData("校准配置", "OutA2", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_OutA2.Text = strRead;

            strRead = OperateIniFile.ReadIniData("校准配置", "OutA3", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_OutA3.Text = strRead;

            strRead = OperateIniFile.ReadIniData("校准配置", "OutA4", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_OutA4.Text = strRead;

            strRead = OperateIniFile.ReadIniData("校准配置", "OutA5", "", strIniFile);
            if (strRead != string.Empty)
                m_Edit_OutA5.Text = strRead;
        }

        //保存配置文件
        private void SaveSettings()
        {
            // Writes go to the same file and section that ReadSettings reads, under the same key
            // names.
            string strIniFile = Application.StartupPath + "\\CalD01ASet.cfg";

            // The index is saved, not the text, so -1 is written when nothing is selected, and
            // ReadSettings accepts that value back.
            string strSave = Convert.ToString(m_cmb_SigRange.SelectedIndex);
            // Each write is checked and the method returns at the first failure. Keys after the
            // failed one keep whatever the file held before, and the user is not told.
            if (!OperateIniFile.WriteIniData("校准配置", "SigRange", strSave, strIniFile))
                return;

            // The unit is saved as its combo text, so a unit typed into the editable box is saved
            // even when it matches no listed entry.
            strSave = m_cmb_PressUnit.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "PressUnit", strSave, strIniFile))
                return;

            strSave = Convert.ToString(m_cmb_SamNum.SelectedIndex);
            if (!OperateIniFile.WriteIniData("校准配置", "SamNum", strSave, strIniFile))
                return;

            strSave = m_Edit_Sam1.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam1", strSave, strIniFile))
                return;

            strSave = m_Edit_Sam2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam2", strSave, strIniFile))
                return;

            strSave = m_Edit_Sam3.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam3", strSave, strIniFile))
                return;

            strSave = m_Edit_Sam4.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam4", strSave, strIniFile))
                return;

            strSave = m_Edit_Sam5.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam5", strSave, strIniFile))
                return;

            // The range ends are written after the sample points, the reverse of the read order;
            // the order matters only when a write fails part-way through.
            strSave = m_Edit_PressMin.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "PressMin", strSave, strIniFile))
                return;

            strSave = m_Edit_PressMax.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "PressMax", strSave, strIniFile))
                return;

            strSave = m_Edit_OutA1.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "OutA1", strSave, strIniFile))
                return;

            strSave = m_Edit_OutA2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "OutA2", strSave, strIniFile))
                return;

            strSave = m_Edit_OutA3.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "OutA3", strSave, strIniFile))
                return;

            strSave = m_Edit_OutA4.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "OutA4", strSave, strIniFile))
                return;

            strSave = m_Edit_OutA5.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "OutA5", strSave, strIniFile))
                return;
        }

        /// <summary>
        /// Samples calibration point 1 on its own. It validates the range and the point, needs an
        /// open port, offers the preset if it has not run, then runs the device exchange around a
        /// modal FormSamA. The sequence is 0x10 with data 0x0a,0x00,0x00 (written and read back),
        /// then 0x1c with point number 1 (written only), then the dialog, and after OK the reply
        /// decode and 0x10 with 0x0a,0x01,0x00. The other four point handlers repeat this with
        /// their own number and boxes.
        /// </summary>
        private void m_button_Sam1_Click(object sender, EventArgs e)
        {
            // Blank text in either range end or in the point stops here, before any parsing; text
            // made only of spaces counts as blank because of Trim.
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == ""
                   || m_Edit_Sam1.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            float fTest;
            // TryParse guards the Convert.ToSingle calls below, which would throw on text that is
            // not a number; fTest is only a scratch target and its value is never used.
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam1.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam = Convert.ToSingle(m_Edit_Sam1.Text.Trim());

            // Both ends are inclusive, so a sample at exactly Min or exactly Max is accepted.
            if (fSam < fMin || fSam > fMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A closed port ends the handler with no message, even though validation has already
            // passed.
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;

            //采样前先自动写入校准配置
            if (!m_bPreSet)
            {
                // Answering No skips the preset and samples with whatever the device already
                // holds, and m_bPreSet stays false, so the question comes back on the next point.
                // Answering Yes runs SetPreCalParam, which shows its own error and makes this
                // handler stop if any of its writes fails.
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam())
                        return;
                }
            }

            int nSampleAD = 0;
            //读操作
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            // The 16-bit CGlobalVar.ADDR is split into two bytes, low byte first: for ADDR 0x0102,
            // AddrL is 0x02 and AddrH is 0x01. Every command in this class sets both bytes, and
            // m_Length always equals the number of data bytes added after it.
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            // WriteCmd sends the filled m_SendCmd; on failure the handler stops before anything
            // else goes to the device.
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The 100 ms pause sits between the write and ReadCmd so the reply has time to arrive.
            // It blocks the UI thread for that time, as every other pause here does.
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //数据解析
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;   //校准1
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            // The first data byte is the point number, 1 to 5 across the five handlers, and the
            // second is zero. Unlike the 0x10 command before it, this write is not followed by a
            // ReadCmd here.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x01);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //采样颜色提示
            FormSamA formSamA = new FormSamA();
            // The dialog receives the point value, the unit text and this point's target current
            // as display text, plus two numeric fields set below.
            formSamA.m_Edit_CalP.Text = m_Edit_Sam1.Text;
            formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
            formSamA.m_Edit_CalA.Text = m_Edit_OutA1.Text;
            // The point is scaled by 30000 over the span max minus min and truncated toward zero
            // by the int cast. With min 0, max 10 and point 5 this gives 15000. With min 2, max 10
            // and point 6 it gives 30000*6/8 = 22500, because the numerator is the point itself,
            // not its offset from min.
            formSamA.m_nSamPress = (int)(30000f * fSam / (fMax - fMin));
            formSamA.m_nSamNum = 1;
            // ShowDialog blocks until the dialog closes. Only DialogResult.OK goes on to read a
            // value, and the form is disposed right away because nothing reads its fields
            // afterwards.
            DialogResult dlgResult = formSamA.ShowDialog();
            formSamA.Dispose();
            if (dlgResult == DialogResult.OK)
            {
                // The reading is built from the first four bytes of m_RecvCmd.m_data, least
                // significant first, as a signed 32-bit value. Bytes 0x10, 0x27, 0x00, 0x00 give
                // 10000, and a top byte of 0xFF gives a negative number. This handler issues no
                // read after the 0x1c command, so the bytes are whatever m_RecvCmd holds when the
                // dialog returns.
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                   (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                // {0:d} writes the plain decimal integer into the read-only AD box for point 1.
                m_Edit_SamAD1.Text = string.Format("{0:d}", nSampleAD);
                System.Threading.Thread.Sleep(100);

                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                // This second 0x10 command differs from the first only in its middle byte, 0x01
                // instead of 0x00. It is sent only after the dialog returned OK and the AD value
                // has been shown.
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x01);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                // Success is reported only when the reply to this last command is read; if that
                // read fails, the AD box has already been filled.
                if (CGlobalVar.m_SerialComu.ReadCmd())
                    MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                // Cancelling the dialog skips both the decode and the closing 0x10 command, so
                // after the 0x1c write nothing more is sent for this point.
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// Runs the point 1 sequence for point 2: data byte 0x02 in the 0x1c command, m_nSamNum 2,
        /// the target current from OutA2 and the result in SamAD2. Its button is enabled only when
        /// the five-point count is selected.
        /// </summary>
        private void m_button_Sam2_Click(object sender, EventArgs e)
        {
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == ""
             || m_Edit_Sam2.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            float fTest;
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam2.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam = Convert.ToSingle(m_Edit_Sam2.Text.Trim());

            // Both range ends are inclusive, as for point 1.
            if (fSam < fMin || fSam > fMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;

            //采样前先自动写入校准配置
            if (!m_bPreSet)
            {
                // Same preset prompt as for point 1; declining leaves m_bPreSet false, so the
                // question returns on the next point.
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam())
                        return;
                }
            }

            int nSampleAD = 0;
            //读操作
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //数据解析
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            // 0x02 selects point 2 in the 0x1c command.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x02);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //采样颜色提示
            FormSamA formSamA = new FormSamA();
            formSamA.m_Edit_CalP.Text = m_Edit_Sam2.Text;
            formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
            formSamA.m_Edit_CalA.Text = m_Edit_OutA2.Text;
            // Same scaling as for point 1: with min 0, max 20 and point 8 this gives 30000*8/20 =
            // 12000.
            formSamA.m_nSamPress = (int)(30000f * fSam / (fMax - fMin));
            formSamA.m_nSamNum = 2;
            DialogResult dlgResult = formSamA.ShowDialog();
            formSamA.Dispose();
            if (dlgResult == DialogResult.OK)
            {
                // Same little-endian, signed four-byte decode as for point 1, shown in SamAD2.
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                   (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                m_Edit_SamAD2.Text = string.Format("{0:d}", nSampleAD);
                System.Threading.Thread.Sleep(100);

                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x01);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd())
                    MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                // A cancelled dialog ends here without the closing command, as for point 1.
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// Runs the point 1 sequence for point 3. Its button is enabled for both the three-point
        /// and the five-point count, so it is the middle point in both sets.
        /// </summary>
        private void m_button_Sam3_Click(object sender, EventArgs e)
        {
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == ""
            || m_Edit_Sam3.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            float fTest;
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam3.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam = Convert.ToSingle(m_Edit_Sam3.Text.Trim());

            if (fSam < fMin || fSam > fMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;

            //采样前先自动写入校准配置
            if (!m_bPreSet)
            {
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam())
                        return;
                }
            }

            int nSampleAD = 0;
            //读操作
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //数据解析
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            // 0x03 selects point 3.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x03);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //采样颜色提示
            FormSamA formSamA = new FormSamA();
            formSamA.m_Edit_CalP.Text = m_Edit_Sam3.Text;
            formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
            formSamA.m_Edit_CalA.Text = m_Edit_OutA3.Text;
            // Example: min 0, max 2 and point 1 give 30000*1/2 = 15000.
            formSamA.m_nSamPress = (int)(30000f * fSam / (fMax - fMin));
            formSamA.m_nSamNum = 3;
            DialogResult dlgResult = formSamA.ShowDialog();
            formSamA.Dispose();
            if (dlgResult == DialogResult.OK)
            {
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                   (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                // Shown in SamAD3.
                m_Edit_SamAD3.Text = string.Format("{0:d}", nSampleAD);
                System.Threading.Thread.Sleep(100);

                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x01);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd())
                    MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// Runs the point 1 sequence for point 4; its button is enabled only with the five-point
        /// count.
        /// </summary>
        private void m_button_Sam4_Click(object sender, EventArgs e)
        {
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == ""
                     || m_Edit_Sam4.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            float fTest;
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam4.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam = Convert.ToSingle(m_Edit_Sam4.Text.Trim());

            if (fSam < fMin || fSam > fMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;

            //采样前先自动写入校准配置
            if (!m_bPreSet)
            {
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam())
                        return;
                }
            }

            int nSampleAD = 0;
            //读操作
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //数据解析
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            // 0x04 selects point 4.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x04);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //采样颜色提示
            FormSamA formSamA = new FormSamA();
            formSamA.m_Edit_CalP.Text = m_Edit_Sam4.Text;
            formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
            formSamA.m_Edit_CalA.Text = m_Edit_OutA4.Text;
            // Example: min 0, max 40 and point 30 give 30000*30/40 = 22500.
            formSamA.m_nSamPress = (int)(30000f * fSam / (fMax - fMin));
            formSamA.m_nSamNum = 4;
            DialogResult dlgResult = formSamA.ShowDialog();
            formSamA.Dispose();
            if (dlgResult == DialogResult.OK)
            {
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                   (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                // Shown in SamAD4.
                m_Edit_SamAD4.Text = string.Format("{0:d}", nSampleAD);
                System.Threading.Thread.Sleep(100);

                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x01);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd())
                    MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// Runs the point 1 sequence for point 5. Its button is enabled for every listed count, so
        /// it is the upper point in each set.
        /// </summary>
        private void m_button_Sam5_Click(object sender, EventArgs e)
        {
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == ""
                 || m_Edit_Sam5.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            float fTest;
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam5.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam = Convert.ToSingle(m_Edit_Sam5.Text.Trim());

            if (fSam < fMin || fSam > fMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;

            //采样前先自动写入校准配置
            if (!m_bPreSet)
            {
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam())
                        return;
                }
            }

            int nSampleAD = 0;
            //读操作
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //数据解析
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            // 0x05 selects point 5.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x05);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //采样颜色提示
            FormSamA formSamA = new FormSamA();
            formSamA.m_Edit_CalP.Text = m_Edit_Sam5.Text;
            formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
            formSamA.m_Edit_CalA.Text = m_Edit_OutA5.Text;
            // With min 0, a point equal to max gives exactly 30000, the top of this scale; for
            // example, min 0, max 10 and point 10 give 30000.
            formSamA.m_nSamPress = (int)(30000f * fSam / (fMax - fMin));
            formSamA.m_nSamNum = 5;
            DialogResult dlgResult = formSamA.ShowDialog();
            formSamA.Dispose();
            if (dlgResult == DialogResult.OK)
            {
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                   (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                // Shown in SamAD5.
                m_Edit_SamAD5.Text = string.Format("{0:d}", nSampleAD);
                System.Threading.Thread.Sleep(100);

                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x01);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadCmd())
                    MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        //选择点数
        private void m_cmb_SamNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Points 1 and 5 are enabled for every listed count: 2 adds nothing, 3 adds point 3,
            // and 5 adds points 2 and 4. Any other text leaves the Enabled states unchanged.
            // m_button_AutoCal_Click samples only the points whose buttons are enabled, so this
            // pattern decides which points an automatic run covers.
            if (m_cmb_SamNum.Text == "2")
            {
                m_button_Sam1.Enabled = true;
                m_Edit_Sam1.Enabled = true;
                m_button_Sam2.Enabled = false;
                m_Edit_Sam2.Enabled = false;
                m_button_Sam3.Enabled = false;
                m_Edit_Sam3.Enabled = false;
                m_button_Sam4.Enabled = false;
                m_Edit_Sam4.Enabled = false;
                m_button_Sam5.Enabled = true;
                m_Edit_Sam5.Enabled = true;

            }
            else if (m_cmb_SamNum.Text == "3")
            {
                m_button_Sam1.Enabled = true;
                m_Edit_Sam1.Enabled = true;
                m_button_Sam2.Enabled = false;
                m_Edit_Sam2.Enabled = false;
                m_button_Sam3.Enabled = true;
                m_Edit_Sam3.Enabled = true;
                m_button_Sam4.Enabled = false;
                m_Edit_Sam4.Enabled = false;
                m_button_Sam5.Enabled = true;
                m_Edit_Sam5.Enabled = true;
            }
            else if (m_cmb_SamNum.Text == "5")
            {
                m_button_Sam1.Enabled = true;
                m_Edit_Sam1.Enabled = true;
                m_button_Sam2.Enabled = true;
                m_Edit_Sam2.Enabled = true;
                m_button_Sam3.Enabled = true;
                m_Edit_Sam3.Enabled = true;
                m_button_Sam4.Enabled = true;
                m_Edit_Sam4.Enabled = true;
                m_button_Sam5.Enabled = true;
                m_Edit_Sam5.Enabled = true;

            }
        }

        private void m_button_Back_Click(object sender, EventArgs e)
        {
            // Settings are saved only here. FormCalA_FormClosed does nothing, so closing the
            // window any other way leaves the file as it was.
            SaveSettings();
            this.Close();
        }

        //写入参数
        private void m_button_WriteEEP_Click(object sender, EventArgs e)
        {
            // The commit sends two commands in order: 0x12 with four fixed data bytes, then 0x15
            // with a single zero byte. The second is sent only after the reply to the first has
            // been read. A closed port ends the handler silently.
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;
            //发送校准生效指令
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x12;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 4;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x38);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x79);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0xea);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x02);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //保存设置
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x15;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            // The success message appears only when the reply to 0x15 is read.
            if (CGlobalVar.m_SerialComu.ReadCmd())
                MessageBox.Show("参数写入完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        //自动校准
        private void m_button_AutoCal_Click(object sender, EventArgs e)
        {
            // Both range ends are required first. The count then decides which point boxes must be
            // non-blank: 1 and 5 for two points, 1, 3 and 5 for three, all five for five. Count
            // text other than those three, including blank or a typed 4, is rejected.
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == "")
            {
                MessageBox.Show("请设置校准量程！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_cmb_SamNum.Text.Trim() == "2")
            {
                if (m_Edit_Sam1.Text.Trim() == "" || m_Edit_Sam5.Text.Trim() == "")
                {
                    MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (m_cmb_SamNum.Text.Trim() == "3")
            {
                if (m_Edit_Sam1.Text.Trim() == "" || m_Edit_Sam3.Text.Trim() == "" || m_Edit_Sam5.Text.Trim() == "")
                {
                    MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (m_cmb_SamNum.Text.Trim() == "5")
            {
                if (m_Edit_Sam1.Text.Trim() == "" || m_Edit_Sam2.Text.Trim() == "" || m_Edit_Sam3.Text.Trim() == ""
                    || m_Edit_Sam4.Text.Trim() == "" || m_Edit_Sam5.Text.Trim() == "")
                {
                    MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                MessageBox.Show("校准点选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            float fTest;
            // Points 1 and 5 must parse in every case. Points 2 to 4 are parsed whenever their box
            // holds text, even when the chosen count does not use them, so leftover text in a
            // disabled box can still stop the run.
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam1.Text.Trim(), out fTest) || !float.TryParse(m_Edit_Sam5.Text.Trim(), out fTest)
                || (m_Edit_Sam2.Text.Trim() != "" && !float.TryParse(m_Edit_Sam2.Text.Trim(), out fTest))
                || (m_Edit_Sam3.Text.Trim() != "" && !float.TryParse(m_Edit_Sam3.Text.Trim(), out fTest))
                || (m_Edit_Sam4.Text.Trim() != "" && !float.TryParse(m_Edit_Sam4.Text.Trim(), out fTest)))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam1 = Convert.ToSingle(m_Edit_Sam1.Text.Trim());
            // A blank optional point is replaced by min, which passes the inclusive range check
            // below; only boxes that hold text can fail it.
            float fSam2 = m_Edit_Sam2.Text.Trim() == "" ? fMin : Convert.ToSingle(m_Edit_Sam2.Text.Trim());
            float fSam3 = m_Edit_Sam3.Text.Trim() == "" ? fMin : Convert.ToSingle(m_Edit_Sam3.Text.Trim());
            float fSam4 = m_Edit_Sam4.Text.Trim() == "" ? fMin : Convert.ToSingle(m_Edit_Sam4.Text.Trim());
            float fSam5 = Convert.ToSingle(m_Edit_Sam5.Text.Trim());

            // All five values are range-checked together, including unused points that still hold
            // text.
            if (fSam1 < fMin || fSam1 > fMax || fSam2 < fMin || fSam2 > fMax
                || fSam3 < fMin || fSam3 > fMax || fSam4 < fMin || fSam4 > fMax
                || fSam5 < fMin || fSam5 > fMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;

            int nSampleAD = 0;

            //发送确认校准参数指令
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            // This opening 0x10 command carries the same three bytes (10 is 0x0a) as the one the
            // point handlers send before sampling, and it is sent before the preset.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(10);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Unlike in the point handlers, the preset is always sent here whatever m_bPreSet
            // holds. If it fails, the run ends after the opening command has already been read
            // back.
            if (!SetPreCalParam())
                return;

            // One FormSamA is reused for every point. A form shown with ShowDialog is hidden, not
            // disposed, when it closes, so it can be shown again with new field values.
            FormSamA formSamA = new FormSamA();
            DialogResult dlgResult;

            // Each block runs only if its sample button is enabled. The points sampled therefore
            // follow the Enabled pattern last set by the count selection handler, not the count
            // text checked above.
            if (m_button_Sam1.Enabled)
            {
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
                // Point 1 gets the 0x1c command with data 0x01, written only, and then the dialog.
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x01);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);

                //采样颜色提示
                formSamA.m_Edit_CalP.Text = m_Edit_Sam1.Text;
                formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
                formSamA.m_Edit_CalA.Text = m_Edit_OutA1.Text;
                // Scaled as in the single-point handlers; with min 0, max 10 and point 1 this is
                // 3000.
                formSamA.m_nSamPress = (int)(30000f * fSam1 / (fMax - fMin));
                formSamA.m_nSamNum = 1;
                dlgResult = formSamA.ShowDialog();
                if (dlgResult == DialogResult.OK)
                {
                    // Decoded as a little-endian signed 32-bit value. Unlike the single-point
                    // handlers, no 0x10 command follows each point here.
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                       (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                    m_Edit_SamAD1.Text = string.Format("{0:d}", nSampleAD);
                }
                else
                {
                    // Cancelling any point ends the whole run. AD boxes already filled keep their
                    // values, and the closing command is not sent.
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Point 2 is sampled only in the five-point pattern.
            if (m_button_Sam2.Enabled)
            {
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x02);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);

                //采样颜色提示
                formSamA.m_Edit_CalP.Text = m_Edit_Sam2.Text;
                formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
                formSamA.m_Edit_CalA.Text = m_Edit_OutA2.Text;
                // With min 0, max 10 and point 2.5 this gives 30000*2.5/10 = 7500.
                formSamA.m_nSamPress = (int)(30000f * fSam2 / (fMax - fMin));
                formSamA.m_nSamNum = 2;
                dlgResult = formSamA.ShowDialog();
                if (dlgResult == DialogResult.OK)
                {
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                       (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                    m_Edit_SamAD2.Text = string.Format("{0:d}", nSampleAD);
                }
                else
                {
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Point 3 is sampled in the three-point and five-point patterns.
            if (m_button_Sam3.Enabled)
            {
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;   
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x03);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);

                //采样颜色提示
                formSamA.m_Edit_CalP.Text = m_Edit_Sam3.Text;
                formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
                formSamA.m_Edit_CalA.Text = m_Edit_OutA3.Text;
                // Scaled the same way; with min 0, max 10 and point 5 this gives 15000.
                formSamA.m_nSamPress = (int)(30000f * fSam3 / (fMax - fMin));
                formSamA.m_nSamNum = 3;
                dlgResult = formSamA.ShowDialog();
                if (dlgResult == DialogResult.OK)
                {
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                       (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                    m_Edit_SamAD3.Text = string.Format("{0:d}", nSampleAD);
                }
                else
                {
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Point 4 is sampled only in the five-point pattern.
            if (m_button_Sam4.Enabled)
            {
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;  
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x04);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);

                //采样颜色提示
                formSamA.m_Edit_CalP.Text = m_Edit_Sam4.Text;
                formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
                formSamA.m_Edit_CalA.Text = m_Edit_OutA4.Text;
                formSamA.m_nSamPress = (int)(30000f * fSam4 / (fMax - fMin));
                formSamA.m_nSamNum = 4;
                dlgResult = formSamA.ShowDialog();
                if (dlgResult == DialogResult.OK)
                {
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                       (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                    m_Edit_SamAD4.Text = string.Format("{0:d}", nSampleAD);
                }
                else
                {
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Point 5 is enabled for every listed count, so this block is the last point of every
            // automatic run.
            if (m_button_Sam5.Enabled)
            {
                //采样
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x1c;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x05);
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
                if (!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                //采样颜色提示
                formSamA.m_Edit_CalP.Text = m_Edit_Sam5.Text;
                formSamA.m_label_Unit.Text = m_cmb_PressUnit.Text;
                formSamA.m_Edit_CalA.Text = m_Edit_OutA5.Text;
                formSamA.m_nSamPress = (int)(30000f * fSam5 / (fMax - fMin));
                formSamA.m_nSamNum = 5;
                dlgResult = formSamA.ShowDialog();
                if (dlgResult == DialogResult.OK)
                {
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                       (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                    m_Edit_SamAD5.Text = string.Format("{0:d}", nSampleAD);
                }
                else
                {
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            //发送确认校准参数指令
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            // After all enabled points, the closing 0x10 command with middle byte 0x01 is sent
            // once, whereas the single-point handlers send it after each point.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x0a);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x01);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x00);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            // The message tells the user the values still have to be committed with the
            // write-parameters button, which sends the 0x12 and 0x15 commands.
            if (CGlobalVar.m_SerialComu.ReadCmd())
                MessageBox.Show("校准完成，请写入参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        //校准预设
        private bool SetPreCalParam()
        {
            // Sends three 0x10 writes in a fixed order, each an item byte followed by a
            // little-endian two-byte value: item 9 with the range code, item 3 with the unit
            // index, item 6 with the point count. Each write is followed by a read. Any failure
            // shows a message and returns false, leaves m_bPreSet unchanged, and does not undo the
            // writes already made.
            short tmp = 0;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(9);
            // List index 0 to 7 maps to code 7 minus the index, so +/-5mV (index 0) sends 7 and
            // +/-80mV (index 7) sends 0. Index 8 falls to the else branch and sends 8. So does -1
            // (no selection), because 7-(-1) is 8 and passes the first test.
            if (7 - m_cmb_SigRange.SelectedIndex >= 0)
                tmp = Convert.ToInt16(7 - m_cmb_SigRange.SelectedIndex);
            else
                tmp = 8;

            // Low byte first, then high; these codes fit in the low byte, so the high byte is 0.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)tmp);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(tmp >> 8));
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            //单位
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(3);//单位
            // The unit index is the combo position of the nine listed units, 0 to 8. Typed text
            // that matches no item gives -1 and is rejected here.
            tmp = Convert.ToInt16(m_cmb_PressUnit.SelectedIndex);
            if (tmp < 0 || tmp > 10)
            {
                MessageBox.Show("单位选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)tmp);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(tmp >> 8));
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            //采样点数             
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(6);//采样点数
            // Text that is empty or not a number, for example before any point count has been
            // chosen, leaves 0 and is reported as a selection error.
            Int16.TryParse(m_cmb_SamNum.Text, out tmp);
            // The accepted span is 2 to 5, so a typed 4 passes this check even though the list
            // offers only 2, 3 and 5.
            if (tmp < 2 || tmp > 5)
            {
                MessageBox.Show("采样点选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)tmp);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(tmp >> 8));
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // Reached only after all three writes and their reads have succeeded.
            m_bPreSet = true;

            return true;
        }

        private void m_button_PreCal_Click(object sender, EventArgs e)
        {
            // Manual preset button: runs the same three writes as the point handlers' prompt and
            // confirms success. Failures are reported inside SetPreCalParam.
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;
            if (SetPreCalParam())
                MessageBox.Show("参数设置完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void m_button_AutoRange_Click(object sender, EventArgs e)
        {
            // Estimates a signal range from two live readings. It first sets the range item to
            // code 0, then takes a zero reading and a full reading with command 0x19, and picks
            // the narrowest list entry whose scaled reading stays under 500000. Only the combo box
            // changes; nothing reaches the device until a preset runs.
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 3;
            // Item 9 gets code 0, which m_button_ReadReset_Click maps back to list index 7
            // (+/-80mV), before either reading is taken.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(9);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0);

            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            int iZeroAD = 0;
            int iFullRange = 0;
            // The user applies the zero signal and then clicks OK; this message box is the only
            // wait before the reading is requested.
            MessageBox.Show("请加信号采样零点！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x19;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            // Four bytes, little-endian and signed, decoded as in the sampling handlers.
            if (CGlobalVar.m_SerialComu.ReadCmd())
                iZeroAD = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                    (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // A zero reading beyond 500000 in either direction stops with a sensor error, and the
            // range is left as it was.
            if (iZeroAD > 500000 || iZeroAD < -500000)
            {
                MessageBox.Show("零点采样有误，请检查传感器！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            MessageBox.Show("请加信号采样最大值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x19;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd())
                iFullRange = (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[2] << 16) +
                                    (CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] << 8) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // A full reading beyond 500000 in either direction selects +/-1000mV (index 8)
            // directly and ends.
            if (iFullRange > 500000 || iFullRange < -500000)
            {
                m_cmb_SigRange.SelectedIndex = 8;
                MessageBox.Show("自动测试完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            double fFullRange = 0;
            // The larger magnitude of the two readings is used, so a negative full reading or a
            // large zero offset counts just as a large positive reading would.
            if (Math.Abs(iFullRange) > Math.Abs(iZeroAD))
                fFullRange = (Math.Abs(iFullRange));
            else
                fFullRange = (Math.Abs(iZeroAD));

            int iSigRank = 0;
            if (fFullRange > 500000)//>500`000uv 加大量程
                iSigRank = 8;
            // The tests run in order and each one is stricter than the last, so the last test that
            // holds decides the rank. Example: 100000 passes ×2 (200000) and ×4 (400000) but not
            // ×6 (600000), giving rank 2. 40000 passes up to ×12 (480000) but not ×16 (640000),
            // giving rank 6. 300000 fails ×2 and keeps rank 0.
            if (fFullRange * 2 < 500000)
                iSigRank = 1;
            if (fFullRange * 4 < 500000)
                iSigRank = 2;   
            if (fFullRange * 6 < 500000)
                iSigRank = 3;
            if (fFullRange * 8 < 500000)
                iSigRank = 4;
            if (fFullRange * 10 < 500000)
                iSigRank = 5;   
            if (fFullRange * 12 < 500000)
                iSigRank = 6;
            if (fFullRange * 16 < 500000)
                iSigRank = 7;   

            // Rank r maps to index 7-r: rank 2 selects index 5 (+/-20mV), rank 6 index 1 (+/-7mV),
            // rank 0 index 7 (+/-80mV) and rank 7 index 0 (+/-5mV).
            if (iSigRank < 8)
                m_cmb_SigRange.SelectedIndex = 7 - iSigRank;
            else
                m_cmb_SigRange.SelectedIndex = 8;

            MessageBox.Show("自动测试完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void m_button_ReadReset_Click(object sender, EventArgs e)
        {
            // Reads three items back with command 0x11 and one item byte each: 9 for range, 3 for
            // unit, 6 for point count. The combo boxes are filled in that order, and a failed read
            // stops before the later items.
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                return;
            int tmp = 0;

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(9);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd())
            {
                // The two-byte reply is little-endian, with data[1] as the high byte. Codes 0 to 7
                // map back to index 7 minus the code, the inverse of SetPreCalParam, so code 2
                // selects index 5 (+/-20mV). Any other value, including the 8 that the preset
                // sends for +/-1000mV, selects index 8.
                tmp = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 256 + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                if (tmp < 0 || tmp > 7)
                    m_cmb_SigRange.SelectedIndex = 8;
                else
                    m_cmb_SigRange.SelectedIndex = 7 - tmp;
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //读单位
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(3);
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd())
            {
                tmp = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 256 
                    + CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                // Unit indexes 0 to 8 cover the nine listed units. Any other value is treated as
                // an unconfigured module and ends the read-back before the point count.
                if (tmp < 0 || tmp > 8)
                {
                    MessageBox.Show("模块参数尚未设置，请先设置模块！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                else
                    m_cmb_PressUnit.SelectedIndex = tmp;
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //读采样点
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x11;       
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 1;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(6);//采样点数
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadCmd())
            {
                tmp = CGlobalVar.m_SerialComu.m_RecvCmd.m_data[1] * 256 +
                                    CGlobalVar.m_SerialComu.m_RecvCmd.m_data[0];
                // The count is written as plain text with no range check, so a value other than 2,
                // 3 or 5 is shown as it is.
                m_cmb_SamNum.Text = string.Format("{0:d}", tmp); 
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        private void FormCalA_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void m_cmb_PressUnit_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, whether from a selection or from typing, so the range
            // label and the five point labels always show the combo text, even when it is not a
            // listed unit.
            m_label_Unit.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam1.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam2.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam3.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam4.Text = m_cmb_PressUnit.Text;
            m_label_UnitSam5.Text = m_cmb_PressUnit.Text;
        }

        private void m_button_AdjustI_Click(object sender, EventArgs e)
        {
            // FormAdjustI is shown modally, and its five current boxes are read after ShowDialog
            // returns; this works because a modal form is hidden rather than disposed when it
            // closes. On OK the values replace the read-only target currents, which the sampling
            // dialogs use and SaveSettings saves. Any other result changes nothing.
            FormAdjustI formAdjustI = new FormAdjustI();
            DialogResult dl = formAdjustI.ShowDialog();
            if (dl == DialogResult.OK)
            {
                m_Edit_OutA1.Text = formAdjustI.m_Edit_OutI1.Text;
                m_Edit_OutA2.Text = formAdjustI.m_Edit_OutI2.Text;
                m_Edit_OutA3.Text = formAdjustI.m_Edit_OutI3.Text;
                m_Edit_OutA4.Text = formAdjustI.m_Edit_OutI4.Text;
                m_Edit_OutA5.Text = formAdjustI.m_Edit_OutI5.Text;
                MessageBox.Show("电流设置完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("电流设置取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
