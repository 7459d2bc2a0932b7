/*
 * Calibrates a digital sensor module over the shared serial port in CGlobalVar.m_SerialComu, using
 * six-byte Modbus frames built in the shared m_SendModbus buffer and sent with Write485Cmd, with
 * ReadMoudbus checking each reply. SetPreCalParam pushes signal range, unit, point count and data
 * format to the module. Each calibration point is then sampled through the modal FormSamD dialog
 * between writes of 0 and 1 to register 0x12, and the register 0x0A/0x14 sequence stores the
 * result. A one-second timer and the port's DataReceived handler run a live measurement loop gated
 * by m_bSamStart. Because that loop shares the port and buffers, command buttons stop it first.
 */
using System;
using System.Windows.Forms;

namespace D01校准测试
{
    public partial class FormCalD : Form     //  数字量传感器校准窗口类
    {
        /// <summary>
        /// Set to true only at the end of a fully successful SetPreCalParam and never cleared in
        /// this form. The sampling buttons read it to decide whether to offer the parameter push,
        /// so later combo changes are not sent automatically once it is true.
        /// </summary>
        private bool m_bPreSet = false;   //  是否进行了初始化设置
        /// <summary>
        /// Gate for the live measurement loop. The timer tick sends a poll only while it is true,
        /// and OnDataReceived ignores incoming bytes unless it is true. It is written both from UI
        /// handlers and from the serial event thread.
        /// </summary>
        private bool m_bSamStart = false; //  是否启动数字测量
        /// <summary>
        /// Counts timer ticks since the last DataReceived event during measurement. The tick
        /// increments it after each poll and OnDataReceived zeroes it, so a value above 4 means
        /// five polls in a row drew no event.
        /// </summary>
        private int m_nSendNoRecv = 0;    //  发送指令无回应次数
        /// <summary>
        /// Counts replies in OnDataReceived that RecvModbus rejected. Each rejection resends the
        /// poll, and at 3 the loop stops. The timer tick clears it, so the budget of three applies
        /// per one-second poll.
        /// </summary>
        private int m_nNumSamError = 0;   //  采样通讯出错次数
        /// <summary>
        /// Counts exceptions thrown by the port Read in OnDataReceived. Each of the first three
        /// triggers a resend, and the fourth stops the loop. Like the error count, it is cleared on
        /// every timer tick.
        /// </summary>
        private int m_nNumOutTime = 0;    //  校准串口发送指令超时次数
        /// <summary>
        /// Number of decimal places, 0 to 4, read from register 0x03 when measurement starts.
        /// OnDataReceived uses it to place the decimal point in the five-digit reading.
        /// </summary>
        private int m_nDotR = 0;
        /// <summary>
        /// Unit suffix appended to each live reading. It is replaced in m_button_StartDis_Click by
        /// the unit code the module reports from register 0x02, so the on-screen combo choice does
        /// not affect it.
        /// </summary>
        private string m_strUnit = "MPa";
        public FormCalD()
        {
            // Must run before ReadSettings, which writes into the controls created here.
            InitializeComponent();

            // Restoring the saved values fires the controls' change handlers (sample-count
            // enabling, unit labels, range checks) during construction, while measurement is still
            // off.
            ReadSettings();                //  读初始通讯设置

            //  注册消息处理
            CGlobalVar.m_SerialComu.m_SerialMain.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.OnDataReceived);
            // The designer leaves the timer at its default interval, so the poll period of one
            // second is fixed here.
            m_timer_FormCalD.Interval = 1000;  //  设置定时器1s
        }
        //  设置完成，关闭窗口
        private void m_button_Back_Click(object sender, EventArgs e)
        {
            // Settings are saved only on this path. Closing the window any other way keeps the
            // previous contents of CalD01ASet.cfg.
            SaveSettings();                                        //  保存初始设置
            Close();

        }
        //  读取初始通讯配置
        private void ReadSettings()
        {
            // The config file sits beside the executable, and every key lives in the section 校准配置.
            string strFilename = System.Windows.Forms.Application.StartupPath + "\\CalD01ASet.cfg";
            string strRead;

            // An empty default means a missing key returns "" and the control keeps its designer
            // state. Only keys that are present override it.
            strRead = OperateIniFile.ReadIniData("校准配置", "SigRange", "", strFilename);
            if (strRead != string.Empty)
            {
                // SigRange and SamNum are stored as item indexes. Text that is not a number makes
                // Convert.ToInt16 throw, and a number outside the item list makes the
                // SelectedIndex setter throw, both inside the constructor. A stored -1, written
                // when nothing was selected, just clears the selection.
                m_cmb_SigRange.SelectedIndex = Convert.ToInt16(strRead);
            }
            // DataFormat is restored before PressMin and PressMax on purpose. Their TextChanged
            // handlers look up the selected format to bound the value, and with no format selected
            // they show an error box instead.
            strRead = OperateIniFile.ReadIniData("校准配置", "DataFormat", "", strFilename);
            if (strRead != string.Empty)
            {
                // Stored as the item's display text, not its index, so the saved string must match
                // an item such as "2位小数(XXX.XX)" to select it.
                m_cmb_DataFormat.Text = strRead;
            }

            strRead = OperateIniFile.ReadIniData("校准配置", "PressUnit", "", strFilename);
            if (strRead != string.Empty)
            {
                // Setting the combo text also fires m_cmb_PressUnit_TextChanged, which sets the
                // same labels. The explicit label writes below repeat that result.
                m_cmb_PressUnit.Text = strRead;
                m_label_Unit.Text = strRead;
                m_label_UnitSam1.Text = strRead;
                m_label_UnitSam2.Text = strRead;
                m_label_UnitSam3.Text = strRead;
                m_label_UnitSam4.Text = strRead;
                m_label_UnitSam5.Text = strRead;
            }
            strRead = OperateIniFile.ReadIniData("校准配置", "SamNum", "", strFilename);
            if (strRead != string.Empty)
            {
                // Index into the items "2", "3", "5". For example, a stored 1 selects "3", and
                // SelectedIndexChanged then enables points 1, 3 and 5.
                m_cmb_SamNum.SelectedIndex = Convert.ToInt16(strRead);
            }
            strRead = OperateIniFile.ReadIniData("校准配置", "PressMin", "", strFilename);
            if (strRead != string.Empty)
            {
                // Assigning the text runs m_Edit_PressMin_TextChanged, which may replace an
                // out-of-range value with "0" and show a message during startup.
                m_Edit_PressMin.Text = strRead;
            }
            strRead = OperateIniFile.ReadIniData("校准配置", "PressMax", "", strFilename);
            if (strRead != string.Empty)
            {
                // m_Edit_PressMax_TextChanged runs here too, replacing an out-of-range value with
                // the format's limit, for example "300.0" at two decimals.
                m_Edit_PressMax.Text = strRead;
            }
            strRead = OperateIniFile.ReadIniData("校准配置", "Sam1", "", strFilename);
            if (strRead != string.Empty)
            {
                m_Edit_Sam1.Text = strRead;
            }
            strRead = OperateIniFile.ReadIniData("校准配置", "Sam2", "", strFilename);
            if (strRead != string.Empty)
            {
                m_Edit_Sam2.Text = strRead;
            }
            strRead = OperateIniFile.ReadIniData("校准配置", "Sam3", "", strFilename);
            if (strRead != string.Empty)
            {
                m_Edit_Sam3.Text = strRead;
            }
            strRead = OperateIniFile.ReadIniData("校准配置", "Sam4", "", strFilename);
            if (strRead != string.Empty)
            {
                m_Edit_Sam4.Text = strRead;
            }
            strRead = OperateIniFile.ReadIniData("校准配置", "Sam5", "", strFilename);
            if (strRead != string.Empty)
            {
                m_Edit_Sam5.Text = strRead;
            }
        }
        //  保存初始通讯配置
        private void SaveSettings()
        {
            string strFilename = System.Windows.Forms.Application.StartupPath + "\\CalD01ASet.cfg";
            string strSave;

            // When nothing is selected, SelectedIndex is -1 and "-1" is stored. ReadSettings turns
            // this back into an empty selection.
            strSave = Convert.ToString(m_cmb_SigRange.SelectedIndex);
            // Each key is written in turn, and the first failed write ends the method. Keys after
            // it keep whatever the file already held.
            if (!OperateIniFile.WriteIniData("校准配置", "SigRange", strSave, strFilename))
            {
                return;
            }
            // The format is saved by display text, matching how ReadSettings restores it.
            strSave = m_cmb_DataFormat.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "DataFormat", strSave, strFilename))
            {
                return;
            }
            strSave = m_cmb_PressUnit.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "PressUnit", strSave, strFilename))
            {
                return;
            }
            strSave = Convert.ToString(m_cmb_SamNum.SelectedIndex);
            if (!OperateIniFile.WriteIniData("校准配置", "SamNum", strSave, strFilename))
            {
                return;
            }
            strSave = m_Edit_Sam1.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam1", strSave, strFilename))
            {
                return;
            }
            strSave = m_Edit_Sam2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam2", strSave, strFilename))
            {
                return;
            }
            strSave = m_Edit_Sam3.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam3", strSave, strFilename))
            {
                return;
            }
            strSave = m_Edit_Sam4.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam4", strSave, strFilename))
            {
                return;
            }
            strSave = m_Edit_Sam5.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam5", strSave, strFilename))
            {
                return;
            }
            strSave = m_Edit_PressMin.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "PressMin", strSave, strFilename))
            {
                return;
            }
            strSave = m_Edit_PressMax.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "PressMax", strSave, strFilename))
            {
                return;
            }
        }
        //  选择测试点数
        private void m_cmb_SamNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the point count to the sampling rows in use. "2" uses points 1 and 5, "3" uses
            // 1, 3 and 5, and "5" uses all five. m_button_AutoCalD_Click samples exactly the rows
            // whose buttons are enabled, so this mapping decides which points automatic
            // calibration visits.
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
                // Points 1 and 5 are enabled for every count, so they serve as the end points in
                // each layout.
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
        //  采集校准点1
        private void m_button_Sam1_Click(object sender, EventArgs e)
        {
            // A running poll would share the port and the global send and receive buffers with the
            // commands below. Clearing the flag and stopping the timer first keeps OnDataReceived
            // from consuming the replies.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            // The range bounds and this point are all required. Empty or whitespace-only text
            // stops here with a prompt.
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == "" || m_Edit_Sam1.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            // TryParse screens all three texts first, so the Convert.ToSingle calls below cannot
            // throw on bad input. fTest is only a scratch target.
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam1.Text.Trim(), out fTest))
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The bounds come from the range boxes as entered, in display units. The point is
            // compared against them inclusively, so a point equal to either bound is accepted.
            float fSigRangeMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fSigRangeMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam1 = Convert.ToSingle(m_Edit_Sam1.Text.Trim());
            // The point must lie within the entered range, inclusive.
            if (fSam1 < fSigRangeMin || fSam1 > fSigRangeMax)
            {
                System.Windows.Forms.MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // With the port closed, the handler returns without any message.
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            // Answering No skips the parameter push and samples with whatever the module already
            // holds. Answering Yes aborts the sampling if any of the four writes fails.
            if (!m_bPreSet)    //  如果没有进行初始功能设置，自动设置
            {
                if(MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam()) return;  //  采样前设置初始参数
                }
            }

            // Filled only after the dialog returns OK. Until then it stays 0 and is not shown.
            int nSampleAD = 0;  //  测量AD

            // Drops stale bytes, such as a late measurement reply, so ReadMoudbus parses only the
            // answer to the command sent next.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();

            // Frame layout: slave address, function 0x06 (write single register), register high
            // and low bytes, then value high and low. Here the value 0 is written to register 0x12
            // before sampling, and 1 is written after the operator confirms.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x00;
            // The send length counts the six frame bytes. The expected reply length is 6 because a
            // register write is answered by an echo of the same fields.
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            // Write485Cmd sends the frame prepared in m_SendModbus. A false return stops the
            // sequence before anything is read.
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This 100 ms blocking wait on the UI thread gives the module time to answer before
            // ReadMoudbus collects the reply.
            System.Threading.Thread.Sleep(100);

            // Only the success of the reply check matters here. Its content is not used, so the
            // empty branch is intentional.
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            // A fresh dialog is created for each single-point sample and disposed after its result
            // is taken.
            FormSamD fSamD = new FormSamD();   //窗口类对象
            fSamD.m_Edit_CalP.Text = m_Edit_Sam1.Text;
            fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
            // The point is scaled to the integer the module works with, using the decimal places
            // of the selected format. For example, 1.25 at index 2 gives 1.25 × 10² = 125. The
            // cast truncates toward zero, so -1.5 at index 0 becomes -1.
            fSamD.m_nSamPress = (int)(fSam1 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
            // Tells the dialog which of the five calibration points it is sampling.
            fSamD.m_nSamNum = 1;   //  第1个校准点
            // Blocks until the operator confirms or cancels. Any port traffic the dialog does
            // happens inside this call.
            DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
            // The result is already held in dResult, so disposing here does not affect the branch
            // below.
            fSamD.Dispose();
            if (dResult == DialogResult.OK)  //确定采样
            {
                // Builds a signed 32-bit value from bytes 3 to 6 of the shared receive buffer,
                // most significant first, so the value depends on the last exchange that filled
                // that buffer. For example, 00 01 86 A0 gives 100000. FF FF FF 38 gives -200,
                // because shifting 0xFF into the top byte sets the int's sign bit.
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16)
                    + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                // Shows the raw AD count in the read-only box beside the point.
                m_Edit_SamAD1.Text = string.Format("{0:d}", nSampleAD);

                System.Threading.Thread.Sleep(100);
                CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
                CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
                // After the point is accepted, register 0x12 is set to 1. This closes the 0-then-1
                // pair around the dialog.
                CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
                if (!CGlobalVar.m_SerialComu.Write485Cmd())
                {
                    System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                // "Sampling complete" appears only when the closing write is acknowledged. If it
                // is not, the AD box is already filled but an error is shown.
                if (CGlobalVar.m_SerialComu.ReadMoudbus())
                {
                    System.Windows.Forms.MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else  //取消采样
            {
                // On cancel, the closing write of 1 to register 0x12 is skipped, and the AD box
                // keeps its previous content.
                System.Windows.Forms.MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //  采集校准点2
        private void m_button_Sam2_Click(object sender, EventArgs e)
        {
            // Same sequence as m_button_Sam1_Click, using m_Edit_Sam2 and m_Edit_SamAD2. The loop
            // is stopped first so poll replies cannot mix with these commands.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            // Point 2 is checked for presence, parse and range exactly like point 1.
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == "" || m_Edit_Sam2.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam2.Text.Trim(), out fTest))
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fSigRangeMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fSigRangeMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam2 = Convert.ToSingle(m_Edit_Sam2.Text.Trim());
            if (fSam2 < fSigRangeMin || fSam2 > fSigRangeMax)
            {
                System.Windows.Forms.MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            // The same optional parameter push as for point 1. Declining leaves the module's
            // current configuration in place.
            if (!m_bPreSet)    //  如果没有进行初始功能设置，自动设置
            {
                if(MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam()) return;  //  采样前设置初始参数
                }
            }
            int nSampleAD = 0;  //  测量AD

            // Clears stale input before the opening write of 0 to register 0x12.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x00;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            FormSamD fSamD = new FormSamD();   //窗口类对象
            fSamD.m_Edit_CalP.Text = m_Edit_Sam2.Text;
            fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
            // Same scaling as point 1. For example, 0.5 at index 4 becomes 5000.
            fSamD.m_nSamPress = (int)(fSam2 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
            // Marks this dialog run as the second calibration point.
            fSamD.m_nSamNum = 2;   //  第2个校准点
            DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
            fSamD.Dispose();
            if (dResult == DialogResult.OK)  //确定采样
            {
                // Same big-endian, sign-carrying assembly of bytes 3 to 6 as for point 1, read
                // after the dialog closes.
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                m_Edit_SamAD2.Text = string.Format("{0:d}", nSampleAD);

                System.Threading.Thread.Sleep(100);
                CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
                // The closing write of 1 to register 0x12 follows, just as for point 1.
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
                CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
                if (!CGlobalVar.m_SerialComu.Write485Cmd())
                {
                    System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadMoudbus())
                {
                    System.Windows.Forms.MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else  //取消采样
            {
                System.Windows.Forms.MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //  采集校准点3
		private void m_button_Sam3_Click(object sender, EventArgs e)
		{
            // Third-point variant of the single-point sampler. Only the edit box, AD box and point
            // number differ from m_button_Sam1_Click.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            // Point 3 must be present, parseable and within the entered range.
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == "" || m_Edit_Sam3.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam3.Text.Trim(), out fTest))
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fSigRangeMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fSigRangeMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam3 = Convert.ToSingle(m_Edit_Sam3.Text.Trim());
            if (fSam3 < fSigRangeMin || fSam3 > fSigRangeMax)
            {
                System.Windows.Forms.MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            if (!m_bPreSet)    //  如果没有进行初始功能设置，自动设置
            {
                if(MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam()) return;  //  采样前设置初始参数
                }
            }

            int nSampleAD = 0;  //  测量AD

            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x00;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            FormSamD fSamD = new FormSamD();   //窗口类对象
            fSamD.m_Edit_CalP.Text = m_Edit_Sam3.Text;
            fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
            // Scales the third point by 10 raised to the format index, truncating any remaining
            // fraction.
            fSamD.m_nSamPress = (int)(fSam3 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
            // Marks this dialog run as the third calibration point.
            fSamD.m_nSamNum = 3;   //  第3个校准点
            DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
            fSamD.Dispose();
            if (dResult == DialogResult.OK)  //确定采样
            {
                // Bytes 3 to 6 of the shared receive buffer, most significant first, give the AD
                // count for point 3.
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                m_Edit_SamAD3.Text = string.Format("{0:d}", nSampleAD);

                System.Threading.Thread.Sleep(100);
                CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
                CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
                if (!CGlobalVar.m_SerialComu.Write485Cmd())
                {
                    System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadMoudbus())
                {
                    System.Windows.Forms.MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else  //取消采样
            {
                System.Windows.Forms.MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}
        //  采集校准点4
		private void m_button_Sam4_Click(object sender, EventArgs e)
		{
            // Fourth-point variant of the single-point sampler, using m_Edit_Sam4 and
            // m_Edit_SamAD4.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            // Point 4 goes through the same presence, parse and range checks as the others.
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == "" || m_Edit_Sam4.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam4.Text.Trim(), out fTest))
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fSigRangeMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fSigRangeMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam4 = Convert.ToSingle(m_Edit_Sam4.Text.Trim());
            if (fSam4 < fSigRangeMin || fSam4 > fSigRangeMax)
            {
                System.Windows.Forms.MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            if (!m_bPreSet)    //  如果没有进行初始功能设置，自动设置
            {
                if(MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam()) return;  //  采样前设置初始参数
                }
            }

            int nSampleAD = 0;  //  测量AD

            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x00;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            FormSamD fSamD = new FormSamD();   //窗口类对象
            fSamD.m_Edit_CalP.Text = m_Edit_Sam4.Text;
            fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
            // Scales the fourth point by 10 raised to the format index, truncating toward zero.
            fSamD.m_nSamPress = (int)(fSam4 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
            // Marks this dialog run as the fourth calibration point.
            fSamD.m_nSamNum = 4;   //  第4个校准点
            DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
            fSamD.Dispose();
            if (dResult == DialogResult.OK)  //确定采样
            {
                // Assembles the point-4 AD count from bytes 3 to 6 of the shared buffer.
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                m_Edit_SamAD4.Text = string.Format("{0:d}", nSampleAD);

                System.Threading.Thread.Sleep(100);
                CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
                CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
                if (!CGlobalVar.m_SerialComu.Write485Cmd())
                {
                    System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadMoudbus())
                {
                    System.Windows.Forms.MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else  //取消采样
            {
                System.Windows.Forms.MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}
        //  采集校准点5
		private void m_button_Sam5_Click(object sender, EventArgs e)
		{
            // Fifth-point variant of the single-point sampler. Point 5 is enabled for every point
            // count.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            // Point 5 goes through the same presence, parse and range checks as the others.
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == "" || m_Edit_Sam5.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam5.Text.Trim(), out fTest))
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fSigRangeMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fSigRangeMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam5 = Convert.ToSingle(m_Edit_Sam5.Text.Trim());
            if (fSam5 < fSigRangeMin || fSam5 > fSigRangeMax)
            {
                System.Windows.Forms.MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            if (!m_bPreSet)    //  如果没有进行初始功能设置，自动设置
            {
                if(MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!SetPreCalParam()) return;  //  采样前设置初始参数
                }
            }

            int nSampleAD = 0;  //  测量AD

            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x00;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            FormSamD fSamD = new FormSamD();   //窗口类对象
            fSamD.m_Edit_CalP.Text = m_Edit_Sam5.Text;
            fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
            // Scales the fifth point by 10 raised to the format index, truncating toward zero.
            fSamD.m_nSamPress = (int)(fSam5 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
            // Marks this dialog run as the fifth calibration point.
            fSamD.m_nSamNum = 5;   //  第5个校准点
            DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
            fSamD.Dispose();
            if (dResult == DialogResult.OK)  //确定采样
            {
                // Assembles the point-5 AD count from bytes 3 to 6 of the shared buffer.
                nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                m_Edit_SamAD5.Text = string.Format("{0:d}", nSampleAD);

                System.Threading.Thread.Sleep(100);
                CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
                CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
                if (!CGlobalVar.m_SerialComu.Write485Cmd())
                {
                    System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                if (CGlobalVar.m_SerialComu.ReadMoudbus())
                {
                    System.Windows.Forms.MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else  //取消采样
            {
                System.Windows.Forms.MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //  应用参数到M01
        private void m_button_WriteEEP_Click(object sender, EventArgs e)
        {
            // Stops measurement so the two writes below have the port and buffers to themselves.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            // Clears leftover bytes so the first echo read belongs to the register 0x0A write.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();

            // Two writes are sent in a fixed order: a fixed value to register 0x0A, then 0 to
            // register 0x14. The second is sent only after the first is acknowledged.
            // m_button_ZeroDrift_Click opens with the same 0x0A write.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x0A;  //  写EEP 参数
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x38;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x79;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            // A missing echo for the 0x0A write stops here, so register 0x14 is not written.
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The 0x14 write reuses the send buffer. Every byte is set again, so nothing from the
            // previous frame carries over.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x14;  //  写EEP 参数
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x00;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            // The completion message requires both writes to be acknowledged.
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                System.Windows.Forms.MessageBox.Show("参数写入完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //  自动测试量程
        private void m_button_AutoRange_Click(object sender, EventArgs e)
        {
            // Measurement is stopped because this routine issues several commands and read
            // requests of its own.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();

            // First writes 0 to register 0x11, the register SetPreCalParam uses for the signal
            // range. This is done before the zero and maximum readings below.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x11;  //  测试
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x00;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            // Only the success of the reply check matters here. Any failure aborts before the
            // operator is prompted.
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Signed AD readings taken with the zero input and then with the maximum input
            // applied. Both are decoded from four reply bytes.
            int nRange1 = 0;  //  零点数值
            int nRange2 = 0;  //  最大值数值

            // Blocks until the operator confirms, so the read below happens after the zero signal
            // is applied.
            System.Windows.Forms.MessageBox.Show("请加信号采样零点！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            //  zero AD value
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            // Function 0x03 reads two registers starting at 0x15. The module answers with two
            // 16-bit words that form one 32-bit AD value.
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x15;  //  预加速AD点序号
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x02;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            // Seven bytes cover address, function, byte count and the four data bytes. Bytes 3 to
            // 6 are assembled below.
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 7;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // Same big-endian assembly as the sampling handlers. For example, 00 00 9C 40
                // gives 40000.
                nRange1 = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A zero reading beyond ±500000 selects item 8 ("+/-1000mV") and ends the routine
            // without asking for a maximum.
            if (nRange1 > 500000 || nRange1 < (-500000))
            {
                // Index 8 is the last item, "+/-1000mV".
                m_cmb_SigRange.SelectedIndex = 8;
                System.Windows.Forms.MessageBox.Show("自动测试完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Second prompt. The same register pair is read again with the maximum signal applied.
            System.Windows.Forms.MessageBox.Show("请加信号采样最大值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            //  max AD value
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x15;  //  预加速AD点序号
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x02;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 7;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // Decodes the maximum-input reading the same way as the zero reading.
                nRange2 = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // At this point, unlike the zero reading, an out-of-limit maximum is reported as an
            // error and no range is chosen.
            if (nRange2 > 500000 || nRange2 < (-500000))
            {
                System.Windows.Forms.MessageBox.Show("最大值采样有误，请检查传感器！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The larger magnitude of the two readings decides the range.
            double fRange = 0;    //  压力探头量程
            //  取绝对值较大者
            if (Math.Abs(nRange2) > Math.Abs(nRange1))
            {
                fRange = Math.Abs(nRange2);
            }
            else
            {
                fRange = Math.Abs(nRange1);
            }
            // Each later test is stricter and overwrites the earlier result, so the last test that
            // passes wins. For fRange = 40000: 2×, 4×, 6×, 8×, 10× and 12× stay below 500000 but
            // 16× (640000) does not, giving 6. Values from 250000 up to 500000 pass no test and
            // leave 0.
            int nSigRange = 0;

            // Both readings were already limited to ±500000 above, so fRange cannot exceed 500000
            // here.
            if (fRange > 500000)
            {
                nSigRange = 8;
            }
            // The multipliers 2, 4, 6, 8, 10, 12 and 16 give the thresholds 250000, 125000, 83333,
            // 62500, 50000, 41667 and 31250.
            if (fRange * 2 < 500000)
            {
                nSigRange = 1;
            }
            if (fRange * 4 < 500000)
            {
                nSigRange = 2;
            }
            if (fRange * 6 < 500000)
            {
                nSigRange = 3;
            }
            if (fRange * 8 < 500000)
            {
                nSigRange = 4;
            }
            if (fRange * 10 < 500000)
            {
                nSigRange = 5;
            }
            if (fRange * 12 < 500000)
            {
                nSigRange = 6;
            }
            if (fRange * 16 < 500000)
            {
                nSigRange = 7;
            }
            // Converts the level to a combo index in reverse. Level 7 selects index 0 ("+/-5mV"),
            // level 6 selects index 1 ("+/-7mV"), and level 0 selects index 7 ("+/-80mV").
            // SetPreCalParam applies the same 7 − index mapping when sending.
            if (nSigRange < 8)
            {
                // Only the combo changes here. The new range reaches the module on the next
                // SetPreCalParam call.
                m_cmb_SigRange.SelectedIndex = 7 - nSigRange;
            }
            else
            {
                m_cmb_SigRange.SelectedIndex = 8;
            }
            System.Windows.Forms.MessageBox.Show("自动测试完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void FormCalD_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Sends four register writes in order: signal range to 0x11, unit to 0x02, point count to
        /// 0x10 and data format to 0x03. Each write must be acknowledged before the next is sent.
        /// It returns false on the first bad selection or failed exchange, so earlier writes may
        /// already be applied. m_bPreSet is set only when all four succeed.
        /// </summary>
        private bool SetPreCalParam()  //  采样前设置初始参数
        {
            // A scratch value reused for each register. Only its low 16 bits go into the frame.
            short nVal = 0;

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x11;  //  信号范围
            // The combo index is reversed into the module's code: index 0 sends 7, index 7 sends
            // 0. Index 8 would give -1 and falls to the else branch. With no selection (-1) the
            // result is 8, which also takes this branch.
            if (7 - m_cmb_SigRange.SelectedIndex >= 0)
            {
                nVal = Convert.ToInt16(7 - m_cmb_SigRange.SelectedIndex);
            }
            else
            {
                // The last item, "+/-1000mV", is sent as code 8.
                nVal = 8;
            }
            // The value is split big-endian into the frame's last two bytes. For example, 8
            // becomes 0x00, 0x08.
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nVal >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)nVal;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            // Only the success of the reply check matters here. A failed check returns false and
            // skips the remaining writes.
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x02;  //   压力单位
            // The unit is sent as its combo index, in the order m, kPa, MPa, ℃, L, bar, psi, Pa,
            // which is 0 to 7. Typed text that matches no item leaves the index at -1 and is
            // rejected below.
            nVal = Convert.ToInt16(m_cmb_PressUnit.SelectedIndex);
            // The upper limit of 10 is wider than the eight items. In practice only -1 fails this
            // check.
            if (nVal < 0 || nVal > 10)
            {
                System.Windows.Forms.MessageBox.Show("单位选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nVal >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)nVal;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x10;  //  校准点数
            // The point count is taken from the text, not the index, so the values "2", "3" and
            // "5" are sent as the actual count. Non-numeric text leaves 0, a selection error.
            Int16.TryParse(m_cmb_SamNum.Text, out nVal);
            // Only 2 to 5 pass. The combo offers 2, 3 and 5, and typed text that does not parse
            // leaves 0 and is rejected.
            if (nVal < 2 || nVal > 5)
            {
                System.Windows.Forms.MessageBox.Show("采样点选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The count itself is sent. For example, "3" goes out as 0x00, 0x03.
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nVal >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)nVal;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x03;  //  数据格式
            // The format is sent as its index, which equals the number of decimal places: index 2
            // is XXX.XX.
            nVal = Convert.ToInt16(m_cmb_DataFormat.SelectedIndex);
            if (nVal < 0 || nVal > 4)
            {
                System.Windows.Forms.MessageBox.Show("数据格式选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nVal >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)nVal;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadMoudbus())  //  数据格式
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Reached only when all four writes were acknowledged. The sampling buttons then stop
            // offering the push.
            m_bPreSet = true;
            return true;
        }

        //  设置预加工参数
        private void m_button_PreCal_Click(object sender, EventArgs e)
        {
            // Stops live measurement before pushing the parameters.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            // Input is cleared once here. SetPreCalParam itself does not clear it between its four
            // exchanges.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();
            // SetPreCalParam reports its own failures, so only success gets a message here.
            if (SetPreCalParam())
            {
                System.Windows.Forms.MessageBox.Show("参数设置完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //  自动校准
        private void m_button_AutoCalD_Click(object sender, EventArgs e)
        {
            // Runs every enabled point in one pass: the same checks as the single-point buttons,
            // an opening write of 0 to register 0x12, the full parameter push, one FormSamD dialog
            // per enabled row, then a single closing write of 1 to register 0x12. Measurement is
            // stopped first.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            // Both range bounds must be filled in before any point is considered.
            if (m_Edit_PressMin.Text.Trim() == "" || m_Edit_PressMax.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("请设置校准量程！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // The points required depend on the point count, matching the rows enabled by
            // m_cmb_SamNum_SelectedIndexChanged. A count of "2" needs points 1 and 5, for example.
            if (m_cmb_SamNum.Text.Trim() == "2")
            {
                if (m_Edit_Sam1.Text.Trim() == "" || m_Edit_Sam5.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (m_cmb_SamNum.Text.Trim() == "3")
            {
                if (m_Edit_Sam1.Text.Trim() == "" || m_Edit_Sam3.Text.Trim() == "" || m_Edit_Sam5.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (m_cmb_SamNum.Text.Trim() == "5")
            {
                if (m_Edit_Sam1.Text.Trim() == "" || m_Edit_Sam2.Text.Trim() == "" || m_Edit_Sam3.Text.Trim() == ""
                    || m_Edit_Sam4.Text.Trim() == "" || m_Edit_Sam5.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                // A count other than 2, 3 or 5 is rejected, for example text typed into the combo
                // or a value read back from the module.
                System.Windows.Forms.MessageBox.Show("校准点选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            float fTest;
            // Points 1 and 5 must always parse. Points 2 to 4 are checked only when filled in, so
            // empty optional boxes pass.
            if (!float.TryParse(m_Edit_PressMin.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam1.Text.Trim(), out fTest) || !float.TryParse(m_Edit_Sam5.Text.Trim(), out fTest)
                || (m_Edit_Sam2.Text.Trim() != "" && !float.TryParse(m_Edit_Sam2.Text.Trim(), out fTest))
                || (m_Edit_Sam3.Text.Trim() != "" && !float.TryParse(m_Edit_Sam3.Text.Trim(), out fTest))
                || (m_Edit_Sam4.Text.Trim() != "" && !float.TryParse(m_Edit_Sam4.Text.Trim(), out fTest)))
            {
                System.Windows.Forms.MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fSigRangeMin = Convert.ToSingle(m_Edit_PressMin.Text.Trim());
            float fSigRangeMax = Convert.ToSingle(m_Edit_PressMax.Text.Trim());
            float fSam1 = Convert.ToSingle(m_Edit_Sam1.Text.Trim());
            // An empty optional point is replaced by the lower bound. This only satisfies the
            // range test below, because that row's button is disabled and it is never sampled.
            float fSam2 = m_Edit_Sam2.Text.Trim() == "" ? fSigRangeMin : Convert.ToSingle(m_Edit_Sam2.Text.Trim());
            float fSam3 = m_Edit_Sam3.Text.Trim() == "" ? fSigRangeMin : Convert.ToSingle(m_Edit_Sam3.Text.Trim());
            float fSam4 = m_Edit_Sam4.Text.Trim() == "" ? fSigRangeMin : Convert.ToSingle(m_Edit_Sam4.Text.Trim());
            float fSam5 = Convert.ToSingle(m_Edit_Sam5.Text.Trim());

            // Every point, including the substitutes, must lie within the inclusive range. One bad
            // point stops the whole run before any command is sent.
            if (fSam1 < fSigRangeMin || fSam1 > fSigRangeMax || fSam2 < fSigRangeMin || fSam2 > fSigRangeMax || fSam3 < fSigRangeMin || fSam3 > fSigRangeMax
                || fSam4 < fSigRangeMin || fSam4 > fSigRangeMax || fSam5 < fSigRangeMin || fSam5 > fSigRangeMax)
            {
                System.Windows.Forms.MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }

            int nSampleAD = 0;  //  测量AD
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();

            // Register 0x12 is set to 0 once for the whole run, not once per point.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x00;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            // Unlike the single-point buttons, the parameter push here is unconditional, whatever
            // m_bPreSet says.
            if (!SetPreCalParam()) return;  //  采样前设置初始参数

            // One dialog instance is reused for every point. Its fields are set again before each
            // ShowDialog.
            FormSamD fSamD = new FormSamD();   //窗口类对象
            // The sampled rows follow the buttons' Enabled state, which the point-count selection
            // sets.
            if (m_button_Sam1.Enabled)
            {
                fSamD.m_Edit_CalP.Text = m_Edit_Sam1.Text;
                fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
                fSamD.m_nSamPress = (int)(fSam1 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
                fSamD.m_nSamNum = 1;   //  第1个校准点
                DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
                if (dResult == DialogResult.OK)  //确定采样
                {
                    // Same big-endian, signed assembly of bytes 3 to 6 as the single-point
                    // handlers, taken after each dialog closes.
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16)
                        + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD1.Text = string.Format("{0:d}", nSampleAD);
                }
                else  //取消采样
                {
                    // A cancel at any point ends the run. Points already sampled keep their AD
                    // values, and the closing write to register 0x12 is skipped.
                    System.Windows.Forms.MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Point 2 is sampled only with a count of 5.
            if (m_button_Sam2.Enabled)
            {
                fSamD.m_Edit_CalP.Text = m_Edit_Sam2.Text;
                fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
                fSamD.m_nSamPress = (int)(fSam2 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
                fSamD.m_nSamNum = 2;   //  第2个校准点
                DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
                if (dResult == DialogResult.OK)  //确定采样
                {
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD2.Text = string.Format("{0:d}", nSampleAD);

                }
                else  //取消采样
                {
                    System.Windows.Forms.MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Point 3 is sampled with a count of 3 or 5.
            if (m_button_Sam3.Enabled)
            {
                fSamD.m_Edit_CalP.Text = m_Edit_Sam3.Text;
                fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
                fSamD.m_nSamPress = (int)(fSam3 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
                fSamD.m_nSamNum = 3;   //  第3个校准点
                DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
                if (dResult == DialogResult.OK)  //确定采样
                {
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD3.Text = string.Format("{0:d}", nSampleAD);

                }
                else  //取消采样
                {
                    System.Windows.Forms.MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Point 4 is sampled only with a count of 5, like point 2.
            if (m_button_Sam4.Enabled)
            {
                fSamD.m_Edit_CalP.Text = m_Edit_Sam4.Text;
                fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
                fSamD.m_nSamPress = (int)(fSam4 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
                fSamD.m_nSamNum = 4;   //  第4个校准点
                DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
                if (dResult == DialogResult.OK)  //确定采样
                {
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD4.Text = string.Format("{0:d}", nSampleAD);

                }
                else  //取消采样
                {
                    System.Windows.Forms.MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Point 5 is enabled for every count, so this dialog normally runs last.
            if (m_button_Sam5.Enabled)
            {
                fSamD.m_Edit_CalP.Text = m_Edit_Sam5.Text;
                fSamD.m_label_Unit.Text = m_cmb_PressUnit.Text;
                fSamD.m_nSamPress = (int)(fSam5 * Math.Pow(10, m_cmb_DataFormat.SelectedIndex));  //  小数转换整型
                fSamD.m_nSamNum = 5;   //  第5个校准点
                DialogResult dResult = fSamD.ShowDialog(); //  弹出校准测试窗口
                if (dResult == DialogResult.OK)  //确定采样
                {
                    nSampleAD = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) + (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) + (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD5.Text = string.Format("{0:d}", nSampleAD);

                }
                else  //取消采样
                {
                    System.Windows.Forms.MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // The single closing write of 1 to register 0x12 is sent after all dialogs have
            // succeeded.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x12;  //  预加速AD点序号
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // The message only asks the operator to store the parameters.
                // m_button_WriteEEP_Click does that separately.
                System.Windows.Forms.MessageBox.Show("校准完成，请写入参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bounds the lower range value by the data format: ±30000 at 0 decimals, down to ±3 at 4
        /// decimals. An out-of-range entry is replaced with "0".
        /// </summary>
        private void m_Edit_PressMin_TextChanged(object sender, EventArgs e)
        {
            double fSigRange = 0;
            // The limit shrinks tenfold per decimal place. With no format selected, only an error
            // box is shown.
            switch (m_cmb_DataFormat.SelectedIndex)
            {
                case 0: fSigRange = 30000;
                    break;
                case 1: fSigRange = 3000;
                    break;
                case 2: fSigRange = 300;
                    break;
                case 3: fSigRange = 30;
                    break;
                case 4: fSigRange = 3;
                    break;
                default:
                    System.Windows.Forms.MessageBox.Show("数据格式选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
            double fSigRangeMin = 0;
            // An empty or unparseable text counts as 0, which is always within range, so partial
            // input such as "-" passes.
            if (m_Edit_PressMin.Text.Trim() != "")
            {
                double.TryParse(m_Edit_PressMin.Text.Trim(), out fSigRangeMin);
            }
            // For example, at index 2 the limit is 300, so 350 or -301 triggers the reset.
            if (fSigRangeMin < -fSigRange || fSigRangeMin > fSigRange)
            {
                System.Windows.Forms.MessageBox.Show("信号设置超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting Text runs this handler again. "0" is in range, so it stops there.
                m_Edit_PressMin.Text = "0";
            }
        }

        /// <summary>
        /// Same bounds check as the lower value, but an out-of-range entry is replaced with the
        /// positive limit.
        /// </summary>
        private void m_Edit_PressMax_TextChanged(object sender, EventArgs e)
        {
            double fSigRange = 0;
            switch (m_cmb_DataFormat.SelectedIndex)
            {
                case 0: fSigRange = 30000;
                    break;
                case 1: fSigRange = 3000;
                    break;
                case 2: fSigRange = 300;
                    break;
                case 3: fSigRange = 30;
                    break;
                case 4: fSigRange = 3;
                    break;
                default:
                    System.Windows.Forms.MessageBox.Show("数据格式选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
            double fSigRangeMax = 0;
            if (m_Edit_PressMax.Text.Trim() != "")
            {
                double.TryParse(m_Edit_PressMax.Text.Trim(), out fSigRangeMax);
            }
            // At index 3 the limit is 30, so an entry of 31 is replaced.
            if (fSigRangeMax < -fSigRange || fSigRangeMax > fSigRange)
            {
                System.Windows.Forms.MessageBox.Show("信号设置超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The reset value is formatted with one decimal, for example "30.0". It lies in
                // range, so the re-fired handler accepts it.
                m_Edit_PressMax.Text = string.Format("{0:0.0}", fSigRange);
            }
        }

        /// <summary>
        /// Updates the range caption to show the limit for the chosen number of decimals. Existing
        /// range texts are checked again only when they are next edited.
        /// </summary>
        private void m_cmb_DataFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, which means no selection, is rejected here.
            if (m_cmb_DataFormat.SelectedIndex < 0 || m_cmb_DataFormat.SelectedIndex > 4)
            {
                System.Windows.Forms.MessageBox.Show("数据格式选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string strUpDate;   //  数值上限
            strUpDate = "30000";
            // Inserts the point counted from the left. Index 0 gives "30000.", index 2 gives
            // "300.00" and index 4 gives "3.0000".
            strUpDate = strUpDate.Insert(5 - m_cmb_DataFormat.SelectedIndex, ".");
            // The caption mirrors the bounds enforced by the two TextChanged handlers.
            m_groupBox_Range.Text = "量程设定(-" + strUpDate + "≤信号范围≤" + strUpDate + ")";
        }
        #region
        /// <summary>
        /// Runs on the serial port's event thread for every DataReceived event on the shared port,
        /// but acts only while this form's measurement is on. It waits, reads up to 60 bytes,
        /// validates the reply with RecvModbus, and shows the decoded value through Invoke. Read
        /// exceptions and rejected replies trigger resends of the poll already in the send buffer,
        /// limited by the two counters.
        /// </summary>
        private void OnDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            short nData;

            // When the flag is off, the bytes are left untouched for the blocking reads of the
            // command handlers.
            if (m_bSamStart)  //  传感器数据采样中
            {
                nData = 0;
                // Any event counts as a response for the tick's no-answer limit.
                m_nSendNoRecv = 0;
                // Waits 200 ms so the whole reply has arrived before the single Read below.
                System.Threading.Thread.Sleep(200);
                try
                {
                    // Reads into pRecvBuf, the shared receive area RecvModbus parses. An exception
                    // from Read lands in the catch block.
                    CGlobalVar.m_SerialComu.m_SerialMain.Read(CGlobalVar.m_SerialComu.pRecvBuf, 0, 60);
                }
                catch
                {
                    // Up to three read failures resend the current frame. The fourth stops
                    // measurement and resets both counters.
                    if (m_nNumOutTime < 3)
                    {
                        m_nNumOutTime++;
                        // The frame in m_SendModbus is still the poll set up by the tick, so
                        // resending repeats that read.
                        if (!CGlobalVar.m_SerialComu.Write485Cmd())     //发送采样指令失败！
                        {
                            // This path runs on the serial thread, so the button caption is set
                            // through Invoke.
                            m_timer_FormCalD.Stop();  //停止采集
                            m_bSamStart = false;
                            this.m_button_StartDis.Invoke(new MethodInvoker(() => { this.m_button_StartDis.Text = "开始测量"; }));
                            m_nNumSamError = 0;
                            System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The resent command's reply comes with the next event; the buffer holds
                        // nothing new to check now.
                        return;
                    }
                    else
                    {
                        // Retries are exhausted. Measurement stops with no message, and the button
                        // caption is restored on the UI thread.
                        m_timer_FormCalD.Stop();  //停止采集
                        m_bSamStart = false;
                        this.m_button_StartDis.Invoke(new MethodInvoker(() => { this.m_button_StartDis.Text = "开始测量"; }));
                        m_nNumSamError = 0;
                        m_nNumOutTime = 0;
                        return;
                    }
                }

                // After three rejected replies, the else branch stops the loop.
                if (m_nNumSamError < 3)
                {
                    // On success, both error counts reset and the value is displayed.
                    if (CGlobalVar.m_SerialComu.RecvModbus()) // 收到5个数据
                    {
                        m_nNumSamError = 0;
                        m_nNumOutTime = 0;
                        // The single register arrives in bytes 3 and 4, high byte first, and is
                        // cast to a signed 16-bit value. For example, 04 D2 gives 1234 and FF 85
                        // gives -123.
                        nData = (short)((CGlobalVar.m_SerialComu.m_RecvModbus[3] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus[4]);
                        // Zero-pads to five digits. 1234 becomes "01234", and -123 becomes
                        // "-00123" with the sign ahead of the padding.
                        string strNow = string.Format("{0:00000}", nData);
                        // The point is placed m_nDotR digits from the right. With 2 decimals,
                        // "01234" becomes "012.34".
                        if (nData >= 0)
                        {
                            strNow = strNow.Insert(5 - m_nDotR, ".");
                        }
                        else
                        {
                            // A negative value is one character longer because of the sign, so the
                            // position shifts by one. With 2 decimals, "-00123" becomes "-001.23".
                            strNow = strNow.Insert(6 - m_nDotR, ".");
                        }

                        // If Invoke fails, for example because the form's handle is gone after
                        // closing, the error is ignored so it does not escape on the serial
                        // thread.
                        try
                        {
                            // The unit is appended without a space, for example "012.34MPa".
                            this.m_Edit_DataOut.Invoke(new MethodInvoker(() => { this.m_Edit_DataOut.Text = strNow + m_strUnit; }));

                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // A rejected reply counts as an error and triggers an immediate resend of
                        // the poll.
                        m_nNumSamError++;
                        // If the resend itself fails, measurement stops and the error count
                        // resets. The timeout count is left unchanged.
                        if (!CGlobalVar.m_SerialComu.Write485Cmd())     //发送采样指令失败！
                        {
                            m_timer_FormCalD.Stop();  //停止采集
                            m_bSamStart = false;
                            this.m_button_StartDis.Invoke(new MethodInvoker(() => { this.m_button_StartDis.Text = "开始测量"; }));
                            m_nNumSamError = 0;
                            System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // The error limit is reached. The loop stops silently, and both counters are
                    // cleared for the next start.
                    m_timer_FormCalD.Stop();  //停止采集
                    m_bSamStart = false;
                    this.m_button_StartDis.Invoke(new MethodInvoker(() => { this.m_button_StartDis.Text = "开始测量"; }));
                    m_nNumSamError = 0;
                    m_nNumOutTime = 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread once a second while measurement is on. It sends the read of
        /// register 0x04, and OnDataReceived consumes the answer.
        /// </summary>
        private void m_timer_FormCalD_Tick(object sender, EventArgs e)  //  定时器
        {
            if (m_bSamStart)
            {
                // Clearing both retry counters here makes their limits apply within one poll
                // period.
                m_nNumOutTime = 0;
                m_nNumSamError = 0;
                // Function 0x03 reads one register at 0x04. The expected reply is five bytes, with
                // the value in bytes 3 and 4.
                CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
                CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x04;
                CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
                // The frame stays in m_SendModbus after sending, so OnDataReceived can resend it
                // without rebuilding.
                if (!CGlobalVar.m_SerialComu.Write485Cmd())
                {
                    m_timer_FormCalD.Stop();  //停止采集
                    m_bSamStart = false;
                    m_button_StartDis.Text = "开始测量";
                    System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Incremented after every successful send, and cleared by any DataReceived event.
                m_nSendNoRecv++;
                // The fifth consecutive tick without an event stops measurement and warns the
                // operator. Starting from 0, that is roughly five seconds of silence.
                if (m_nSendNoRecv > 4)
                {
                    m_timer_FormCalD.Stop();  //停止采集
                    m_bSamStart = false;
                    m_button_StartDis.Text = "开始测量";
                    System.Windows.Forms.MessageBox.Show("指令无回应，请检查传感器！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Toggles live measurement. When stopped, it first reads the module's unit code and
        /// decimal count so readings are labelled and scaled as the module reports them, then
        /// starts the timer. Either read failing leaves measurement off.
        /// </summary>
        private void m_button_StartDis_Click(object sender, EventArgs e)  //  开始测量
        {
            // A second click while measuring just stops the loop.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            int nU;
            // Clears stale bytes before the two blocking configuration reads.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();
            //  检查传感器参数配置
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            // Reads one register at 0x02, the same register SetPreCalParam writes the unit to.
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x02;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // The 16-bit code is taken from bytes 3 and 4, high byte first. For example, 00 02
                // gives 2, which is MPa.
                nU = CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256 + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                // The codes follow the order of the unit combo's items, so a value pushed from the
                // combo reads back as the same unit text.
                switch (nU)
                {
                    case 0:
                        m_strUnit = "m";
                        break;
                    case 1:
                        m_strUnit = "kPa";
                        break;
                    case 2:
                        m_strUnit = "MPa";
                        break;
                    case 3:
                        m_strUnit = "℃";
                        break;
                    case 4:
                        m_strUnit = "L";
                        break;
                    case 5:
                        m_strUnit = "bar";
                        break;
                    case 6:
                        m_strUnit = "psi";
                        break;
                    case 7:
                        m_strUnit = "Pa";
                        break;
                    // A code outside 0 to 7 is treated as an unconfigured module, and measurement
                    // is not started.
                    default:
                        System.Windows.Forms.MessageBox.Show("模块参数尚未设置，请先设置模块！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Then reads register 0x03, the data format, to learn how many decimals to show.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                nU = CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256 + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                // Only 0 to 4 decimals are accepted, matching the five format items.
                if (nU < 0 || nU > 4)
                {
                    System.Windows.Forms.MessageBox.Show("数据格式错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Saved for the decimal-point placement in OnDataReceived.
                m_nDotR = nU;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The flag is raised before the timer starts, so the first tick finds it set and sends
            // a poll.
            m_bSamStart = true;
            // Starts the no-answer count fresh for this session.
            m_nSendNoRecv = 0;
            //  打开定时器，定时通讯
            m_timer_FormCalD.Start();
            // The caption now offers to stop. Every stop path restores "开始测量".
            m_button_StartDis.Text = "停止测量";
        }

        /// <summary>
        /// Turns measurement off on close, so OnDataReceived stops acting on the shared port's
        /// events.
        /// </summary>
        private void FormCalD_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
        }

        /// <summary>
        /// Copies the unit text to the range label and to all five point labels. It runs for typed
        /// text as well as list selections.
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
        //  读出参数
        private void m_button_ReadReset_Click(object sender, EventArgs e)
        {
            // Loads the module's stored configuration into the controls, in order: signal range,
            // unit, point count and data format. The first failure ends the sequence, and later
            // controls keep their values. m_bPreSet is not changed.
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            int i;
            // Clears stale input before the first of the four reads.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();
            //  Σ1   读信号量程
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            // Reads one register at 0x11, the signal-range code written by SetPreCalParam.
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x11;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // Builds the 16-bit code from bytes 3 and 4, high byte first.
                i = CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256 + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                // Any code outside 0 to 7, such as the 8 sent for "+/-1000mV", selects the last
                // item.
                if (i < 0 || i > 7)
                {
                    m_cmb_SigRange.SelectedIndex = 8;
                }
                else
                {
                    // Reverses the sending map: code 5 selects index 2, which is "+/-8mV".
                    m_cmb_SigRange.SelectedIndex = 7 - i;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //  Σ1   读压力单位
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x02;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // Unit code read from register 0x02.
                i = CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256 + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                // A code outside 0 to 7 is treated as an unconfigured module, and the point-count
                // and format reads are skipped.
                if (i < 0 || i > 7)
                {
                    System.Windows.Forms.MessageBox.Show("模块参数尚未设置，请先设置模块！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The code is used directly as the combo index, so TextChanged updates all unit
                // labels.
                m_cmb_PressUnit.SelectedIndex = i;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //  Σ1   读压力校准点数
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            // Reads the point count from register 0x10.
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x10;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                i = CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256 + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                // The count is shown as text, for example 3 becomes "3". It is not checked against
                // the 2, 3 and 5 items.
                m_cmb_SamNum.Text = string.Format("{0:d}", i);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //  Σ1  读压力数据格式
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x03;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // Data-format index read from register 0x03.
                i = CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256 + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                if (i < 0 || i > 4)
                {
                    System.Windows.Forms.MessageBox.Show("数据格式错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Selecting the format also fires SelectedIndexChanged, which updates the range
                // caption.
                m_cmb_DataFormat.SelectedIndex = i;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Opens the global communication-settings dialog, pre-filled with the current address,
        /// baud rate and parity from CGlobalVar. Measurement is stopped first.
        /// </summary>
        private void m_button_ChgParam_Click(object sender, EventArgs e)
        {
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            // The port buffer is cleared only while the port is open; the dialog opens either way.
            if (CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();
            // The address is shown as a decimal string, and the other two values are copied as
            // text.
            CGlobalVar.FrmChgComu.m_Edit_ComuAddr.Text = Convert.ToString(CGlobalVar.ADDR);
            CGlobalVar.FrmChgComu.m_cmb_bps.Text = CGlobalVar.stic_strBps;
            CGlobalVar.FrmChgComu.m_cmb_Parity.Text = CGlobalVar.stic_strParity;
            // Modal. The dialog's outcome is not examined here.
            CGlobalVar.FrmChgComu.ShowDialog();
        }

        /// <summary>
        /// Runs the same first write to register 0x0A as m_button_WriteEEP_Click, then writes 1 to
        /// register 0x05. The second write is sent only if the first is acknowledged.
        /// </summary>
        private void m_button_ZeroDrift_Click(object sender, EventArgs e)
        {
            if (m_bSamStart)       //  传感器数据采样中，先停止采样
            {
                m_bSamStart = false;
                m_timer_FormCalD.Stop();
                m_button_StartDis.Text = "开始测量";
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)    //  如果通讯串口没有打开
            {
                return;
            }
            // Clears leftover bytes so the first reply check belongs to the 0x0A write.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();

            // Same fixed value to register 0x0A as the parameter-write sequence. A failed exchange
            // stops before the register 0x05 write.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x0A;  //  写EEP 参数
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x38;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x79;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The send buffer is fully rebuilt for the register 0x05 write.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            // Value 1 goes to register 0x05.
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x05;  //  零飘调整
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;

            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                System.Windows.Forms.MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            // The completion message depends only on this second acknowledgement.
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                System.Windows.Forms.MessageBox.Show("零飘调整完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }
}
