/*
 * Runs a calibration screen for a measuring module on an RS-485 serial link that speaks
 * Modbus-style frames. It writes the signal range, unit, point count, decimal format and span
 * limits, samples up to five calibration points, commits the result and can show a live reading.
 * Nearly every exchange goes through the shared CGlobalVar.m_SerialComu: a handler fills
 * m_SendModbus and the expected lengths, calls Write485Cmd, waits 100 ms, checks the reply with
 * ReadMoudbus and takes values from m_RecvModbus. Live reading works differently: the timer sends
 * one query per second, and OnDataReceived2 parses the replies on the port's event thread while
 * m_bSamStart is set. Both paths share one port and one set of buffers, so each button handler
 * first clears m_bSamStart and stops the timer. Form settings are loaded from CalD01ASet.cfg
 * beside the executable in the constructor and saved there by the back button.
 */
using System;
using System.Windows.Forms;

namespace D01校准测试
{
    public partial class FormCalD02 : Form
    {
        /// <summary>
        /// Set to true only by a successful SetPreCalParam2, after all six setup registers were
        /// written. The single-point sample buttons read it to decide whether to offer that setup
        /// first.
        /// </summary>
        private bool m_bPreSet;
        /// <summary>
        /// True while live measurement runs. It gates both the timer tick and OnDataReceived2. The
        /// UI thread sets it and the serial event thread reads it.
        /// </summary>
        private bool m_bSamStart;
        /// <summary>
        /// Counts timer queries since the last DataReceived event. The tick stops measurement once
        /// it passes 4, and OnDataReceived2 resets it to 0 on every event.
        /// </summary>
        private int m_nSendNoRecv;
        /// <summary>
        /// Counts replies in a row that RecvModbus rejected during live measurement. Once it
        /// reaches 3, the next event stops measuring. Each timer tick clears it.
        /// </summary>
        private int m_nNumSamError;
        /// <summary>
        /// Counts failed port reads in a row inside OnDataReceived2. The first three failures each
        /// resend the query and the fourth stops measuring. Each timer tick clears it.
        /// </summary>
        private int m_nNumOutTime;
        /// <summary>
        /// Number of decimal places read from the module's format register when measurement starts.
        /// It places the point in the live reading.
        /// </summary>
        private int m_nDotR;
        /// <summary>
        /// Unit text appended to the live reading. It starts as "MPa" and is replaced from the
        /// module's unit register each time measurement starts.
        /// </summary>
        private string m_strUnit = "MPa";
        //构造函数
        public FormCalD02()
        {
            // The controls must exist before ReadSettings2 fills them from the configuration file.
            InitializeComponent();
            ReadSettings2();
            // SerialPort raises DataReceived on a worker thread, which is why OnDataReceived2
            // changes controls through Invoke. The handler acts only while m_bSamStart is true.
            CGlobalVar.m_SerialComu.m_SerialMain.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(OnDataReceived2);//打开数据接收事件
            // One live query per second. OnDataReceived2 sleeps 200 ms before reading, which fits
            // inside this period.
            m_timer_FormCalD_2.Interval = 1000;
        }
        //读设置参数
        private void ReadSettings2()
        {
            //读设置参数值
            string pFile = System.Windows.Forms.Application.StartupPath + "\\CalD01ASet.cfg";//写入文件全路径
            //读信号范围
            String strTemp = OperateIniFile.ReadIniData("校准配置", "SigRange", "", pFile);
            // A key missing from the file comes back as an empty string and leaves the designer
            // default in place. SigRange is stored as a list index, so "5" selects "+/-20mV". Text
            // that is not a whole number makes Convert.ToInt16 throw, and an index outside 0 to 8
            // makes the SelectedIndex setter throw.
            if (strTemp != string.Empty)
            {
                m_cmb_SigRange2.SelectedIndex = Convert.ToInt16(strTemp);
            }
            //读数据格式
            strTemp = OperateIniFile.ReadIniData("校准配置", "DataFormat", "", pFile);
            if (strTemp != string.Empty)
            {
                // DataFormat is stored as the item text, not its index, matching what
                // SaveSettings2 writes.
                m_cmb_DataFormat2.Text = strTemp;
            }
            //压力单位
            strTemp = OperateIniFile.ReadIniData("校准配置", "PressUnit", "", pFile);
            if (strTemp != string.Empty)
            {
                // The same text goes to the span label and to all five sample labels, just as
                // m_cmb_PressUnit2_TextChanged does.
                m_cmb_PressUnit2.Text = strTemp;
                m_label_Unit2.Text = strTemp;
                m_label_UnitSam1_2.Text = strTemp;
                m_label_UnitSam2_2.Text = strTemp;
                m_label_UnitSam3_2.Text = strTemp;
                m_label_UnitSam4_2.Text = strTemp;
                m_label_UnitSam5_2.Text = strTemp;
            }
            //采样点数
            strTemp = OperateIniFile.ReadIniData("校准配置", "SamNum", "", pFile);
            if (strTemp != string.Empty)
            {
                // SamNum is an index into the list "2", "3", "5", so a stored 1 means three
                // points. When the index changes, m_cmb_SamNum2_SelectedIndexChanged runs and
                // enables the matching sample boxes and buttons.
                m_cmb_SamNum2.SelectedIndex = Convert.ToInt16(strTemp);
            }
            // The limits are restored after the format for a reason. Setting their text runs the
            // TextChanged range checks, which read m_cmb_DataFormat2.SelectedIndex and show an
            // error when it is outside 0 to 4.
            strTemp = OperateIniFile.ReadIniData("校准配置", "PressMin", "", pFile);
            if (strTemp != string.Empty)
            {
                m_Edit_PressMin2.Text = strTemp;
            }
            strTemp = OperateIniFile.ReadIniData("校准配置", "PressMax", "", pFile);
            if (strTemp != string.Empty)
            {
                m_Edit_PressMax2.Text = strTemp;
            }
            //压力采样点1
            strTemp = OperateIniFile.ReadIniData("校准配置", "Sam1", "", pFile);
            // Sample point values are kept as plain text. They are parsed and range-checked only
            // when a sample or calibration starts.
            if (strTemp != string.Empty)
            {
                m_Edit_Sam1_2.Text = strTemp;
            }
            //压力采样点2
            strTemp = OperateIniFile.ReadIniData("校准配置", "Sam2", "", pFile);
            if (strTemp != string.Empty)
            {
                m_Edit_Sam2_2.Text = strTemp;
            }
            //压力采样点3
            strTemp = OperateIniFile.ReadIniData("校准配置", "Sam3", "", pFile);
            if (strTemp != string.Empty)
            {
                m_Edit_Sam3_2.Text = strTemp;
            }
            //压力采样点4
            strTemp = OperateIniFile.ReadIniData("校准配置", "Sam4", "", pFile);
            if (strTemp != string.Empty)
            {
                m_Edit_Sam4_2.Text = strTemp;
            }
            //压力采样点5
            strTemp = OperateIniFile.ReadIniData("校准配置", "Sam5", "", pFile);
            if (strTemp != string.Empty)
            {
                m_Edit_Sam5_2.Text = strTemp;
            }
        }
        //预校准参数设置
        private bool SetPreCalParam2()
        {
            // Writes six setup registers in a fixed order: signal range 67, unit 64, point count
            // 66, decimal format 31, lower limit 30, upper limit 29. Each is a single-register
            // write (function 6) that is sent, given 100 ms, then checked by ReadMoudbus. The
            // first failure shows a message and returns false, and the registers after it are not
            // written. Only a full pass sets m_bPreSet.
            short nTemp = 0;
            // The span limits written below must be numbers; nothing is sent otherwise.
            float fTest;
            // TryParse uses the same current culture as the Convert.ToSingle calls further down,
            // so text accepted here converts there too.
            if (!float.TryParse(m_Edit_PressMin2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax2.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置校准量程！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            //设置信号范围
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            // Bytes 0 to 5 hold the address, function 6, register high and low, and value high and
            // low. A single-write reply is expected to be 6 bytes.
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 67;
            // List index i maps to register value 7 − i for the eight mV ranges, so "+/-5mV"
            // (index 0) sends 7 and "+/-80mV" (index 7) sends 0. "+/-1000mV" (index 8) gives −1
            // and falls to the else branch, which sends 8. With nothing selected the index is −1,
            // and 7 − (−1) also yields 8.
            if (7 - m_cmb_SigRange2.SelectedIndex >= 0)
            {
                nTemp = Convert.ToInt16(7 - m_cmb_SigRange2.SelectedIndex);
            }
            else
            {
                nTemp = 8;
            }
            // The value goes high byte first: 8 is sent as 0x00, 0x08.
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nTemp >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)(nTemp);
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Gives the module time to answer before ReadMoudbus reads the reply.
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //设置单位
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 64;
            // The unit's list position is sent as its code. m_button_StartDis2_Click decodes the
            // same order, so index 2, "MPa", is code 2. With nothing selected the index is −1 and
            // is rejected.
            nTemp = Convert.ToInt16(m_cmb_PressUnit2.SelectedIndex);
            if (nTemp < 0 || nTemp > 10)
            {
                MessageBox.Show("单位选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nTemp >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)(nTemp);
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //采样点数
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 66;
            // The count comes from the combo text. Text that does not parse leaves 0, which is
            // rejected; only 2 to 5 are sent.
            Int16.TryParse(m_cmb_SamNum2.Text, out nTemp);
            if (nTemp < 2 || nTemp > 5)
            {
                MessageBox.Show("采样点选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nTemp >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)(nTemp);
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //数据格式
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 31;
            // The decimal format is the list index, 0 to 4 decimal places. With nothing selected
            // the index is −1 and is rejected.
            nTemp = (short)(m_cmb_DataFormat2.SelectedIndex);
            if (nTemp < 0 || nTemp > 4)
            {
                MessageBox.Show("数据格式选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nTemp >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)(nTemp);
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //下限
            float fPressMin = Convert.ToSingle(m_Edit_PressMin2.Text.Trim());
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 30;
            // The limit is sent as a scaled 16-bit integer. With 2 decimals, 1.5 becomes 150
            // (0x00, 0x96) and −1.5 becomes −150 (0xFF, 0x6A). The text-box checks keep the scaled
            // value within ±30000, which fits a short.
            nTemp = (short)(fPressMin * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nTemp >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)(nTemp);
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //上限
            float fPressMax = Convert.ToSingle(m_Edit_PressMax2.Text.Trim());
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 29;
            // Uses the same scaling as the lower limit, so 300 with 2 decimals is sent as 30000.
            nTemp = (short)(fPressMax * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(nTemp >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)(nTemp);
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Reached only when every one of the six writes was acknowledged.
            m_bPreSet = true;
            return true;
        }
        //预设定参数
        private void m_button_PreCal2_Click(object sender, EventArgs e)
        {
            // Stops live measurement first. With m_bSamStart false, OnDataReceived2 leaves
            // incoming bytes alone, so ReadMoudbus gets the replies to the writes that follow.
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            // With the port closed, the click ends here without a message.
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            // Drops stale input, such as a late live-reading reply, so it cannot be mistaken for
            // the first acknowledgement.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();//清空接受缓冲区
            if (SetPreCalParam2())
            {
                MessageBox.Show("参数设置完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //数据接收
        private void OnDataReceived2(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Handles one DataReceived event during live measurement. It waits, reads what has
            // arrived, and then either shows the value, resends the query or stops measuring after
            // repeated trouble. It runs off the UI thread, so control changes go through Invoke.
            short nData;
            if (m_bSamStart)
            {
                nData = 0;
                // Any event counts as a response for the timer's no-reply counter, even if the
                // frame later proves bad.
                m_nSendNoRecv = 0;
                // Waits so the rest of the frame can arrive before a single Read collects it.
                System.Threading.Thread.Sleep(200);
                try
                {
                    // Reads up to 60 bytes into the shared pRecvBuf. Any exception from the read
                    // goes to the catch below.
                    CGlobalVar.m_SerialComu.m_SerialMain.Read(CGlobalVar.m_SerialComu.pRecvBuf, 0, 60);
                }
                catch
                {
                    // The first three failed reads in a row each resend the query still held in
                    // m_SendModbus. The fourth stops measurement and resets both counters. The
                    // timer tick clears the count every second, so the limit applies between
                    // ticks.
                    if (m_nNumOutTime < 3)
                    {
                        m_nNumOutTime++;
                        //发送读指令
                        if (!CGlobalVar.m_SerialComu.Write485Cmd())
                        {
                            // A failed resend ends measurement at once; the button caption is
                            // reset on the UI thread.
                            m_timer_FormCalD_2.Stop();
                            m_bSamStart = false;
                            m_button_StartDis2.Invoke(new MethodInvoker(() => { m_button_StartDis2.Text = "开始测量"; }));
                            m_nNumSamError = 0;
                            MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The resent query's reply comes with the next event.
                        return;
                    }
                    else
                    {
                        m_timer_FormCalD_2.Stop();
                        m_bSamStart = false;
                        m_button_StartDis2.Invoke(new MethodInvoker(() => { m_button_StartDis2.Text = "开始测量"; }));
                        m_nNumSamError = 0;
                        m_nNumOutTime = 0;
                        return;
                    }
                }
                // After three rejected frames with no tick in between, the next event stops
                // measurement instead of reading.
                if (m_nNumSamError < 3)
                {
                    //检查应答数据
                    if (CGlobalVar.m_SerialComu.RecvModbus())
                    {
                        m_nNumSamError = 0;
                        m_nNumOutTime = 0;
                        // The reading is a signed 16-bit value in bytes 3 and 4, high byte first:
                        // 0xFF, 0x38 gives −200.
                        nData = (short)((CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256) + CGlobalVar.m_SerialComu.m_RecvModbus[4]);
                        // Padding to five digits lets the point be placed by position: 1234 with 2
                        // decimals becomes "01234" and then "012.34". With 0 decimals the point
                        // lands at the end, as in "01234.".
                        String str = String.Format("{0:00000}", nData);
                        if (nData >= 0)
                        {
                            str = str.Insert(5 - m_nDotR, ".");
                        }
                        else
                        {
                            // A negative number has a leading minus, so the point goes one place
                            // further right: −1234 gives "-01234" and then "-012.34".
                            str = str.Insert(6 - m_nDotR, ".");
                        }
                        try
                        {
                            // The text box is set through Invoke because this handler does not run
                            // on the UI thread. Any exception from the call is ignored.
                            m_Edit_DataOut2.Invoke(new MethodInvoker(() => { m_Edit_DataOut2.Text = str + m_strUnit; }));
                        }
                        catch { }
                    }
                    else
                    {
                        // A rejected frame is counted and the same query is sent again. Its reply
                        // arrives with a later event.
                        m_nNumSamError++;
                        //重新发送指令
                        if (!CGlobalVar.m_SerialComu.Write485Cmd())
                        {
                            m_timer_FormCalD_2.Stop();
                            m_bSamStart = false;
                            m_button_StartDis2.Invoke(new MethodInvoker(() => { m_button_StartDis2.Text = "开始测量"; }));
                            m_nNumSamError = 0;
                            MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // Reached on the event after three rejected frames. Measurement stops and both
                    // counters are reset.
                    m_timer_FormCalD_2.Stop();
                    m_bSamStart = false;
                    m_button_StartDis2.Invoke(new MethodInvoker(() => { m_button_StartDis2.Text = "开始测量"; }));
                    m_nNumSamError = 0;
                    m_nNumOutTime = 0;
                }
            }
        }
        //压力采样点1采样
        private void m_button_Sam1_2_Click(object sender, EventArgs e)
        {
            // Samples calibration point 1. It checks the span and the point value, optionally
            // writes the setup, then opens FormSamD02 modally. On OK it shows the 32-bit AD
            // reading left in the shared reply buffer. Points 2 to 4 follow the same steps with
            // their own boxes and index.
            float fPressMin, fPressMax, fValue;
            int nData;
            // Stops live measurement before any exchange below, so OnDataReceived2 leaves the port
            // alone.
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            // A blank field and a field that does not parse as a number get the same prompt.
            if (m_Edit_PressMin2.Text.Trim() == "" || m_Edit_PressMax2.Text.Trim() == "" || m_Edit_Sam1_2.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            if (!float.TryParse(m_Edit_PressMin2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax2.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam1_2.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fPressMin = Convert.ToSingle(m_Edit_PressMin2.Text.Trim());
            fPressMax = Convert.ToSingle(m_Edit_PressMax2.Text.Trim());
            fValue = Convert.ToSingle(m_Edit_Sam1_2.Text.Trim());
            // The point must lie within the span, limits included. With a span of 0 to 10, 10 is
            // accepted and 10.5 is refused.
            if (fValue < fPressMin || fValue > fPressMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A closed port ends the click silently, after the checks above.
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            if (!m_bPreSet)
            {
                // Answering No skips the setup writes and samples with whatever the module already
                // holds. A failed setup ends the click.
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!SetPreCalParam2())
                    {
                        return;
                    }
                }
            }
            nData = 0;
            FormSamD02 formSam = new FormSamD02();
            formSam.m_Edit_CalP.Text = m_Edit_Sam1_2.Text;
            formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
            // The dialog gets the point scaled by the decimal format and truncated to an int: 2.5
            // with 2 decimals gives 250.
            formSam.m_nSamPress = (int)(fValue * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
            // Tells the dialog which of the five points it is sampling.
            formSam.m_nSamNum = 1;
            System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
            // Disposed right after closing; its result is already held in ret.
            formSam.Dispose();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                // The AD value comes from bytes 3 to 6 of the shared m_RecvModbus, high byte
                // first, so it is whatever reply was last stored there when the dialog closed with
                // OK. Byte 3 lands in the sign bit, so 0xFF, 0xFF, 0xFF, 0xFE gives −2.
                nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                         CGlobalVar.m_SerialComu.m_RecvModbus[6];

                m_Edit_SamAD1_2.Text = String.Format("{0:d}", nData);
                MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Any result other than OK counts as a cancel, including closing the dialog, and
                // leaves the AD box unchanged.
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }
        //压力采样点2采样
        private void m_button_Sam2_2_Click(object sender, EventArgs e)
        {
            // Same flow as point 1, for point 2, with a 100 ms pause after the AD value is shown.
            float fPressMin, fPressMax, fValue;
            int nData;
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            if (m_Edit_PressMin2.Text.Trim() == "" || m_Edit_PressMax2.Text.Trim() == "" || m_Edit_Sam2_2.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            if (!float.TryParse(m_Edit_PressMin2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax2.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam2_2.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fPressMin = Convert.ToSingle(m_Edit_PressMin2.Text.Trim());
            fPressMax = Convert.ToSingle(m_Edit_PressMax2.Text.Trim());
            fValue = Convert.ToSingle(m_Edit_Sam2_2.Text.Trim());
            if (fValue < fPressMin || fValue > fPressMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            if (!m_bPreSet)
            {
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!SetPreCalParam2())
                    {
                        return;
                    }
                }
            }
            nData = 0;
            FormSamD02 formSam = new FormSamD02();
            formSam.m_Edit_CalP.Text = m_Edit_Sam2_2.Text;
            formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
            formSam.m_nSamPress = (int)(fValue * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
            formSam.m_nSamNum = 2;
            System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
            formSam.Dispose();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                         CGlobalVar.m_SerialComu.m_RecvModbus[6];
                m_Edit_SamAD2_2.Text = String.Format("{0:d}", nData);
                // The pause comes after the AD box is filled and before the completion message.
                System.Threading.Thread.Sleep(100);
                MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }
        //压力采样点3采样
        private void m_button_Sam3_2_Click(object sender, EventArgs e)
        {
            // Same flow as point 2, for point 3.
            float fPressMin, fPressMax, fValue;
            int nData;
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            if (m_Edit_PressMin2.Text.Trim() == "" || m_Edit_PressMax2.Text.Trim() == "" || m_Edit_Sam3_2.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            if (!float.TryParse(m_Edit_PressMin2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax2.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam3_2.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fPressMin = Convert.ToSingle(m_Edit_PressMin2.Text.Trim());
            fPressMax = Convert.ToSingle(m_Edit_PressMax2.Text.Trim());
            fValue = Convert.ToSingle(m_Edit_Sam3_2.Text.Trim());
            if (fValue < fPressMin || fValue > fPressMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            if (!m_bPreSet)
            {
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!SetPreCalParam2())
                    {
                        return;
                    }
                }
            }
            nData = 0;
            FormSamD02 formSam = new FormSamD02();
            formSam.m_Edit_CalP.Text = m_Edit_Sam3_2.Text;
            formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
            formSam.m_nSamPress = (int)(fValue * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
            // Index 3 tells the dialog which point it is sampling.
            formSam.m_nSamNum = 3;
            System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
            formSam.Dispose();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                         CGlobalVar.m_SerialComu.m_RecvModbus[6];
                m_Edit_SamAD3_2.Text = String.Format("{0:d}", nData);
                System.Threading.Thread.Sleep(100);
                MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }
        //压力采样点4采样
        private void m_button_Sam4_2_Click(object sender, EventArgs e)
        {
            // Same flow as point 2, for point 4.
            float fPressMin, fPressMax, fValue;
            int nData;
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            if (m_Edit_PressMin2.Text.Trim() == "" || m_Edit_PressMax2.Text.Trim() == "" || m_Edit_Sam4_2.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            if (!float.TryParse(m_Edit_PressMin2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax2.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam4_2.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fPressMin = Convert.ToSingle(m_Edit_PressMin2.Text.Trim());
            fPressMax = Convert.ToSingle(m_Edit_PressMax2.Text.Trim());
            fValue = Convert.ToSingle(m_Edit_Sam4_2.Text.Trim());
            if (fValue < fPressMin || fValue > fPressMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            if (!m_bPreSet)
            {
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!SetPreCalParam2())
                    {
                        return;
                    }
                }
            }
            nData = 0;
            FormSamD02 formSam = new FormSamD02();
            formSam.m_Edit_CalP.Text = m_Edit_Sam4_2.Text;
            formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
            formSam.m_nSamPress = (int)(fValue * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
            formSam.m_nSamNum = 4;
            System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
            formSam.Dispose();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                         CGlobalVar.m_SerialComu.m_RecvModbus[6];
                m_Edit_SamAD4_2.Text = String.Format("{0:d}", nData);
                System.Threading.Thread.Sleep(100);
                MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }
        //压力采样点5采样
        private void m_button_Sam5_2_Click(object sender, EventArgs e)
        {
            // Samples point 5 like the other points, but brackets the dialog with writes to
            // register 18: 0 before it opens and 1 after an OK sample. A cancelled dialog leaves
            // the 0 in place. The completion message depends on the acknowledgement of the final
            // write.
            float fPressMin, fPressMax, fValue;
            int nData;
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            if (m_Edit_PressMin2.Text.Trim() == "" || m_Edit_PressMax2.Text.Trim() == "" || m_Edit_Sam5_2.Text.Trim() == "")
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float fTest;
            if (!float.TryParse(m_Edit_PressMin2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax2.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam5_2.Text.Trim(), out fTest))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fPressMin = Convert.ToSingle(m_Edit_PressMin2.Text.Trim());
            fPressMax = Convert.ToSingle(m_Edit_PressMax2.Text.Trim());
            fValue = Convert.ToSingle(m_Edit_Sam5_2.Text.Trim());
            if (fValue < fPressMin || fValue > fPressMax)
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            if (!m_bPreSet)
            {
                if (MessageBox.Show("初始参数尚未设置，是否设置参数！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!SetPreCalParam2())
                    {
                        return;
                    }
                }
            }
            nData = 0;
            // Clears input so ReadMoudbus sees only the answer to the register 18 write.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();//清空接受缓冲区
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            // Writes 0 to register 18 before sampling. m_button_AutoCalD2_Click writes 1 to the
            // same register after its last point.
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 18;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Another 100 ms pause before the dialog opens.
            System.Threading.Thread.Sleep(100);
            //获取采样数据
            FormSamD02 formSam = new FormSamD02();
            formSam.m_Edit_CalP.Text = m_Edit_Sam5_2.Text;
            formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
            formSam.m_nSamPress = (int)(fValue * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
            formSam.m_nSamNum = 5;
            System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
            formSam.Dispose();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                        (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                         CGlobalVar.m_SerialComu.m_RecvModbus[6];
                m_Edit_SamAD5_2.Text = String.Format("{0:d}", nData);
                System.Threading.Thread.Sleep(100);
                //设置采样完成标志
                CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
                CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 18;
                CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
                // Value 1 is written only after the sample succeeded. Its acknowledgement decides
                // between the completion message and the failure message.
                CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
                //发送指令
                if (!CGlobalVar.m_SerialComu.Write485Cmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                System.Threading.Thread.Sleep(100);
                //检查应答数据
                if (CGlobalVar.m_SerialComu.ReadMoudbus())
                {
                    MessageBox.Show("采样完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("校准过程取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }
        //写入校准参数
        private void m_button_WriteEEP_Click(object sender, EventArgs e)
        {
            // Commits the calibration in two acknowledged writes: a fixed two-byte value to
            // register 10, then 0 to register 20. A failure on the first write stops before
            // register 20 is touched. The success message appears only when both writes are
            // acknowledged.
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();//清空接受缓冲区
            //发送写EEPROM指令
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 10;
            // The two value bytes are constants, sent high byte first.
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 56;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 121;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //发送本地采样指令
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            // The second write goes to register 20 with value 0 and follows only after register 10
            // was acknowledged.
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 20;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("参数写入完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;
        }
        //自动校准
        private void m_button_AutoCalD2_Click(object sender, EventArgs e)
        {
            // Runs the whole calibration in one pass. It checks the span and the points the chosen
            // count needs, always rewrites the setup, samples each enabled point in order 1 to 5
            // with one FormSamD02 instance, and finally writes 1 to register 18. A cancel at any
            // point ends the run without that final write.
            float fPressMin, fPressMax;
            int nData;
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            //检查采样参数是否设置
            if (m_Edit_PressMin2.Text.Trim() == "" || m_Edit_PressMax2.Text.Trim() == "")
            {
                MessageBox.Show("请设置校准量程！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The required points follow the count: 2 needs points 1 and 5, 3 needs 1, 3 and 5,
            // and 5 needs all five. Any other text is refused.
            if (m_cmb_SamNum2.Text.Trim() == "2")
            {
                if (m_Edit_Sam1_2.Text.Trim() == "" || m_Edit_Sam5_2.Text.Trim() == "")
                {
                    MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (m_cmb_SamNum2.Text.Trim() == "3")
            {
                if (m_Edit_Sam1_2.Text.Trim() == "" || m_Edit_Sam3_2.Text.Trim() == "" || m_Edit_Sam5_2.Text.Trim() == "")
                {
                    MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (m_cmb_SamNum2.Text.Trim() == "5")
            {
                if (m_Edit_Sam1_2.Text.Trim() == "" || m_Edit_Sam2_2.Text.Trim() == "" || m_Edit_Sam3_2.Text.Trim() == "" || m_Edit_Sam4_2.Text.Trim() == "" || m_Edit_Sam5_2.Text.Trim() == "")
                {
                    MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                MessageBox.Show("校准点选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //检查采样点值
            float fTest;
            // Points 1 and 5 must always parse. Points 2 to 4 must parse whenever they are not
            // blank, even if the count leaves them unused.
            if (!float.TryParse(m_Edit_PressMin2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_PressMax2.Text.Trim(), out fTest)
                || !float.TryParse(m_Edit_Sam1_2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_Sam5_2.Text.Trim(), out fTest)
                || (m_Edit_Sam2_2.Text.Trim() != "" && !float.TryParse(m_Edit_Sam2_2.Text.Trim(), out fTest))
                || (m_Edit_Sam3_2.Text.Trim() != "" && !float.TryParse(m_Edit_Sam3_2.Text.Trim(), out fTest))
                || (m_Edit_Sam4_2.Text.Trim() != "" && !float.TryParse(m_Edit_Sam4_2.Text.Trim(), out fTest)))
            {
                MessageBox.Show("请设置采样参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fPressMin = Convert.ToSingle(m_Edit_PressMin2.Text.Trim());
            fPressMax = Convert.ToSingle(m_Edit_PressMax2.Text.Trim());
            float fS1 = Convert.ToSingle(m_Edit_Sam1_2.Text.Trim());
            // Points that may be blank default to fPressMin, so they pass the range check. They
            // are sampled only if their button is enabled.
            float fS2 = m_Edit_Sam2_2.Text.Trim() == "" ? fPressMin : Convert.ToSingle(m_Edit_Sam2_2.Text.Trim());
            float fS3 = m_Edit_Sam3_2.Text.Trim() == "" ? fPressMin : Convert.ToSingle(m_Edit_Sam3_2.Text.Trim());
            float fS4 = m_Edit_Sam4_2.Text.Trim() == "" ? fPressMin : Convert.ToSingle(m_Edit_Sam4_2.Text.Trim());
            float fS5 = Convert.ToSingle(m_Edit_Sam5_2.Text.Trim());
            // Every point is range-checked, including filled-in points the count does not use.
            // With a count of 2, a leftover point 3 outside the span still blocks calibration.
            if (!(fS1 >= fPressMin && fS1 <= fPressMax && fS2 >= fPressMin && fS2 <= fPressMax && fS3 >= fPressMin && fS3 <= fPressMax &&
                fS4 >= fPressMin && fS4 <= fPressMax && fS5 >= fPressMin && fS5 <= fPressMax))
            {
                MessageBox.Show("采样点超出范围，请重新设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //校准过程
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            // Unlike the single-point buttons, the setup is written on every run, whatever
            // m_bPreSet holds.
            nData = 0;
            //发送预校准指令
            if (!SetPreCalParam2())
            {
                return;
            }
            // One dialog instance serves all points. Each pass resets its text, unit, scaled value
            // and index before ShowDialog.
            FormSamD02 formSam = new FormSamD02();
            //采样点1
            if (m_button_Sam1_2.Enabled)
            {
                // Whether a point is sampled follows the Enabled state set by
                // m_cmb_SamNum2_SelectedIndexChanged, not the count text checked above.
                formSam.m_Edit_CalP.Text = m_Edit_Sam1_2.Text;
                formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
                formSam.m_nSamPress = (int)(fS1 * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
                formSam.m_nSamNum = 1;
                System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
                // Any result other than OK ends the run. AD boxes already filled for earlier
                // points keep their new values.
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                             CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD1_2.Text = String.Format("{0:d}", nData);
                }
                else
                {
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            //采样点2
            if (m_button_Sam2_2.Enabled)
            {
                formSam.m_Edit_CalP.Text = m_Edit_Sam2_2.Text;
                formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
                // Point 2 is scaled from fS2, which equals fPressMin when its box is blank.
                formSam.m_nSamPress = (int)(fS2 * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
                formSam.m_nSamNum = 2;
                System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                             CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD2_2.Text = String.Format("{0:d}", nData);
                }
                else
                {
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            //采样点3
            if (m_button_Sam3_2.Enabled)
            {
                formSam.m_Edit_CalP.Text = m_Edit_Sam3_2.Text;
                formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
                formSam.m_nSamPress = (int)(fS3 * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
                formSam.m_nSamNum = 3;
                System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                             CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD3_2.Text = String.Format("{0:d}", nData);
                }
                else
                {
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            //采样点4
            if (m_button_Sam4_2.Enabled)
            {
                formSam.m_Edit_CalP.Text = m_Edit_Sam4_2.Text;
                formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
                formSam.m_nSamPress = (int)(fS4 * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
                formSam.m_nSamNum = 4;
                System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                             CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD4_2.Text = String.Format("{0:d}", nData);
                }
                else
                {
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            //采样点5
            if (m_button_Sam5_2.Enabled)
            {
                formSam.m_Edit_CalP.Text = m_Edit_Sam5_2.Text;
                formSam.m_label_Unit.Text = m_cmb_PressUnit2.Text;
                formSam.m_nSamPress = (int)(fS5 * Math.Pow(10, m_cmb_DataFormat2.SelectedIndex));
                formSam.m_nSamNum = 5;
                System.Windows.Forms.DialogResult ret = formSam.ShowDialog();
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    nData = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                             CGlobalVar.m_SerialComu.m_RecvModbus[6];
                    m_Edit_SamAD5_2.Text = String.Format("{0:d}", nData);
                }
                else
                {
                    MessageBox.Show("校准过程取消，请重新校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            //设置采样完成标志
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            // Written only after every enabled point returned OK. The message then asks for the
            // parameters to be written, which m_button_WriteEEP_Click does.
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 18;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("校准完成，请写入参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;
        }
        //零飘调整
        private void m_button_ZeroDrift2_Click(object sender, EventArgs e)
        {
            // Sends a single write of 1 to register 65 and reports whether the module acknowledged
            // it.
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            //发送自动调零请求
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 65;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("零飘调整完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;
        }
        //修改通讯参数
        private void m_button_ChgParam2_Click(object sender, EventArgs e)
        {
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            // The current address and line settings are copied into the shared FrmChgComu02 dialog
            // before it is shown modally; the buffer is cleared only while the port is open.
            if (CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
                CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();//清空接受缓冲区
            CGlobalVar.FrmChgComu02.m_Edit_ComuAddr.Text = Convert.ToString(CGlobalVar.ADDR);
            CGlobalVar.FrmChgComu02.m_cmb_bps.Text = CGlobalVar.stic_strBps;
            CGlobalVar.FrmChgComu02.m_cmb_Parity.Text = CGlobalVar.stic_strParity;
            // The dialog instance is shared through CGlobalVar, so the same object is shown on
            // each click. ShowDialog blocks until it closes.
            CGlobalVar.FrmChgComu02.ShowDialog();
        }
        //从模块采集参数
        private void m_button_ReadReset2_Click(object sender, EventArgs e)
        {
            // Reads the six setup registers back in the same order SetPreCalParam2 writes them.
            // Each is a one-register read (function 3, count 1) that expects a 5-byte reply with
            // the value in bytes 3 and 4. The first failure stops the read-back: fields already
            // filled keep the module's values and the rest stay as they were.
            int nTemp;
            double fTemp;
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();//清空接受缓冲区
            //信号范围
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 3;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 67;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            // A read reply holds the address, function, byte count and two data bytes, hence 5
            // bytes.
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // The value is read unsigned, 0 to 65535. Codes 0 to 7 map back to list index 7 −
                // code, so code 2 selects "+/-20mV"; any other value selects "+/-1000mV".
                nTemp = (CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256) + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                if (nTemp < 0 || nTemp > 7)
                {
                    m_cmb_SigRange2.SelectedIndex = 8;
                }
                else
                {
                    m_cmb_SigRange2.SelectedIndex = 7 - nTemp;
                }
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //单位
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 3;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 64;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                nTemp = (CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256) + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                // A unit outside 0 to 7 is treated as an unconfigured module. The read-back stops
                // there, so the remaining fields keep their current values.
                if (nTemp < 0 || nTemp > 7)
                {
                    MessageBox.Show("模块参数尚未设置，请先设置模块！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // Setting the index changes the combo text, and its TextChanged handler copies
                    // the unit to the labels.
                    m_cmb_PressUnit2.SelectedIndex = nTemp;
                }
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //采样点数量
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 3;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 66;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                nTemp = (CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256) + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                // The count is shown as text; for example, 3 becomes "3".
                m_cmb_SamNum2.Text = String.Format("{0:d}", nTemp);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //数据格式
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 3;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 31;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                nTemp = (CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256) + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                if (nTemp < 0 || nTemp > 4)
                {
                    MessageBox.Show("数据格式错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // The format is read before the limits so their scaling below uses the
                    // module's format. Setting it also refreshes the span title through
                    // m_cmb_DataFormat2_SelectedIndexChanged.
                    m_cmb_DataFormat2.SelectedIndex = nTemp;
                }
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //下限
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 3;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 30;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // The cast to short restores the sign: bytes 0xFF, 0x6A give −150, which with 2
                // decimals shows as "-1.5000".
                nTemp = (short)((CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256) + CGlobalVar.m_SerialComu.m_RecvModbus[4]);
                fTemp = nTemp / Math.Pow(10, m_cmb_DataFormat2.SelectedIndex);
                // Setting the text runs the lower-limit range check for the current format.
                m_Edit_PressMin2.Text = String.Format("{0:0.0000}", fTemp);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //上限
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 3;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 29;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                // Decoded and scaled the same way as the lower limit. Setting the text runs the
                // upper-limit check.
                nTemp = (short)((CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256) + CGlobalVar.m_SerialComu.m_RecvModbus[4]);
                fTemp = nTemp / Math.Pow(10, m_cmb_DataFormat2.SelectedIndex);
                m_Edit_PressMax2.Text = String.Format("{0:0.0000}", fTemp);
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        //返回按钮
        private void m_button_Back2_Click(object sender, EventArgs e)
        {
            // Settings are saved before the form closes, so the next instance restores them in
            // ReadSettings2.
            SaveSettings2();
            this.Close();
        }
        //保存配置参数
        private void SaveSettings2()
        {
            //压力参数设置
            //写设置参数值，压力参数文件
            string pFile = System.Windows.Forms.Application.StartupPath + "\\CalD01ASet.cfg";//写入文件全路径
            //信号范围
            String strTemp = Convert.ToString(m_cmb_SigRange2.SelectedIndex);
            // Keys are written one at a time, and the first failed write ends the save; later keys
            // keep their earlier file values. SigRange and SamNum are stored as indexes,
            // DataFormat and PressUnit as text, matching how ReadSettings2 restores them.
            if (!OperateIniFile.WriteIniData("校准配置", "SigRange", strTemp, pFile))
            {
                return;
            }
            //数据格式
            strTemp = m_cmb_DataFormat2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "DataFormat", strTemp, pFile))
            {
                return;
            }
            //压力单位
            strTemp = m_cmb_PressUnit2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "PressUnit", strTemp, pFile))
            {
                return;
            }
            //采样点数
            strTemp = Convert.ToString(m_cmb_SamNum2.SelectedIndex);
            // Stores the index, not the count, so a count of "5" is saved as 2.
            if (!OperateIniFile.WriteIniData("校准配置", "SamNum", strTemp, pFile))
            {
                return;
            }
            //压力采样点1
            strTemp = m_Edit_Sam1_2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam1", strTemp, pFile))
            {
                return;
            }
            //压力采样点2
            strTemp = m_Edit_Sam2_2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam2", strTemp, pFile))
            {
                return;
            }
            //压力采样点3
            strTemp = m_Edit_Sam3_2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam3", strTemp, pFile))
            {
                return;
            }
            //压力采样点4
            strTemp = m_Edit_Sam4_2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam4", strTemp, pFile))
            {
                return;
            }
            //压力采样点5
            strTemp = m_Edit_Sam5_2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "Sam5", strTemp, pFile))
            {
                return;
            }
            //压力最小值
            strTemp = m_Edit_PressMin2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "PressMin", strTemp, pFile))
            {
                return;
            }
            //压力最大值
            strTemp = m_Edit_PressMax2.Text;
            if (!OperateIniFile.WriteIniData("校准配置", "PressMax", strTemp, pFile))
            {
                return;
            }
        }
        //采样点数下拉菜单
        private void m_cmb_SamNum2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables the edit box and sample button of each point the count uses: 2 uses points 1
            // and 5, 3 uses 1, 3 and 5, and 5 uses all five. Other text changes nothing.
            // m_button_AutoCalD2_Click samples exactly the points whose buttons are enabled here.
            if (m_cmb_SamNum2.Text == "2")
            {
                m_button_Sam1_2.Enabled = true;
                m_Edit_Sam1_2.Enabled = true;
                m_button_Sam2_2.Enabled = false;
                m_Edit_Sam2_2.Enabled = false;
                m_button_Sam3_2.Enabled = false;
                m_Edit_Sam3_2.Enabled = false;
                m_button_Sam4_2.Enabled = false;
                m_Edit_Sam4_2.Enabled = false;
                m_button_Sam5_2.Enabled = true;
                m_Edit_Sam5_2.Enabled = true;
            }
            else if (m_cmb_SamNum2.Text == "3")
            {
                m_button_Sam1_2.Enabled = true;
                m_Edit_Sam1_2.Enabled = true;
                m_button_Sam2_2.Enabled = false;
                m_Edit_Sam2_2.Enabled = false;
                m_button_Sam3_2.Enabled = true;
                m_Edit_Sam3_2.Enabled = true;
                m_button_Sam4_2.Enabled = false;
                m_Edit_Sam4_2.Enabled = false;
                m_button_Sam5_2.Enabled = true;
                m_Edit_Sam5_2.Enabled = true;
            }
            else if (m_cmb_SamNum2.Text == "5")
            {
                m_button_Sam1_2.Enabled = true;
                m_Edit_Sam1_2.Enabled = true;
                m_button_Sam2_2.Enabled = true;
                m_Edit_Sam2_2.Enabled = true;
                m_button_Sam3_2.Enabled = true;
                m_Edit_Sam3_2.Enabled = true;
                m_button_Sam4_2.Enabled = true;
                m_Edit_Sam4_2.Enabled = true;
                m_button_Sam5_2.Enabled = true;
                m_Edit_Sam5_2.Enabled = true;
            }
        }
        //校准下限改变
        private void m_Edit_PressMin2_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the lower-limit text and keeps it within the span the
            // decimal format allows: 30000 divided by 10 per decimal place, either sign. Format 2
            // allows −300 to 300. An out-of-range value shows a message and is replaced by "0".
            double fMax = 0;
            switch (m_cmb_DataFormat2.SelectedIndex)
            {
                case 0: fMax = 30000; break;
                case 1: fMax = 3000; break;
                case 2: fMax = 300; break;
                case 3: fMax = 30; break;
                case 4: fMax = 3; break;
                // With no valid format selected there is no limit to compare against, and the
                // message shows on each change.
                default:
                    MessageBox.Show("数据格式选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
            double fSigRangeMin = 0;
            if (m_Edit_PressMin2.Text.Trim() != "")
            {
                // Text that does not parse leaves fSigRangeMin at 0, which passes the check. A partly
                // typed entry such as "-" is therefore not rejected here.
                double.TryParse(m_Edit_PressMin2.Text.Trim(), out fSigRangeMin);
            }
            if ((fSigRangeMin < -fMax || fSigRangeMin > fMax))
            {
                MessageBox.Show("信号设置超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Replacing the text raises this handler again; "0" passes, so the handler does
                // not loop.
                m_Edit_PressMin2.Text = "0";
            }
        }
        //校准上限改变
        private void m_Edit_PressMax2_TextChanged(object sender, EventArgs e)
        {
            // Same check for the upper limit, except that an out-of-range value is replaced by the
            // format's maximum, for example "300.0" for format 2.
            double fMax = 0;
            switch (m_cmb_DataFormat2.SelectedIndex)
            {
                case 0: fMax = 30000; break;
                case 1: fMax = 3000; break;
                case 2: fMax = 300; break;
                case 3: fMax = 30; break;
                case 4: fMax = 3; break;
                default:
                    MessageBox.Show("数据格式选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
            double fSigRangeMax = 0;
            if (m_Edit_PressMax2.Text.Trim() != "")
            {
                // Text that does not parse counts as 0, as it does for the lower limit.
                double.TryParse(m_Edit_PressMax2.Text.Trim(), out fSigRangeMax);
            }
            if (fSigRangeMax < -fMax || fSigRangeMax > fMax)
            {
                MessageBox.Show("信号设置超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The replacement raises this handler again, and the maximum itself passes the
                // check.
                m_Edit_PressMax2.Text = String.Format("{0:0.0}", fMax);
            }
        }
        //数据格式改变
        private void m_cmb_DataFormat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the span group's title changes here.
            if (m_cmb_DataFormat2.SelectedIndex < 0 || m_cmb_DataFormat2.SelectedIndex > 4)
            {
                MessageBox.Show("数据格式选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The displayed limit comes from inserting the point into "30000", for example format
            // 2 gives "300.00".
            string strRange = "30000";
            // Format 0 puts the point at the end, giving "30000."; format 4 gives "3.0000".
            strRange = strRange.Insert(5 - m_cmb_DataFormat2.SelectedIndex, ".");
            m_groupBox_Range2.Text = "量程设定(-" + strRange + "≤信号范围≤" + strRange + ")";
        }
        //定时器定时到
        private void m_timer_FormCalD_2_Tick(object sender, EventArgs e)
        {
            // Sends one live-reading query per tick: a function 3 read of one register at 0x0104,
            // expecting a 5-byte reply that OnDataReceived2 handles.
            if (m_bSamStart)
            {
                // Each tick gives OnDataReceived2 a fresh retry allowance.
                m_nNumOutTime = 0;
                m_nNumSamError = 0;
                //发送数据
                CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
                CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x03;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x01;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x04;
                CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x00;
                CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x01;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 5; //接收数据长度
                //发送查询指令
                if (!CGlobalVar.m_SerialComu.Write485Cmd())
                {
                    // A Windows Forms timer ticks on the UI thread, so controls are changed
                    // directly here rather than through Invoke.
                    m_timer_FormCalD_2.Stop();
                    m_bSamStart = false;
                    m_button_StartDis2.Text = "开始测量";
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Counts queries since the last event. Starting from 0, five ticks with no event
                // bring it to 5, and measurement stops with a message.
                m_nSendNoRecv++;
                if (m_nSendNoRecv > 4)
                {
                    m_timer_FormCalD_2.Stop();
                    m_bSamStart = false;
                    m_button_StartDis2.Text = "开始测量";
                    MessageBox.Show("指令无回应，请检查传感器！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        //窗口关闭
        private void FormCalD02_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the flag and stops the timer, so no further queries go out and later
            // DataReceived events are ignored.
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
        }
        //单位改变
        private void m_cmb_PressUnit2_TextChanged(object sender, EventArgs e)
        {
            // Only the labels change here. The live reading's unit comes from the module in
            // m_button_StartDis2_Click, not from this combo.
            m_label_Unit2.Text = m_cmb_PressUnit2.Text;
            m_label_UnitSam1_2.Text = m_cmb_PressUnit2.Text;
            m_label_UnitSam2_2.Text = m_cmb_PressUnit2.Text;
            m_label_UnitSam3_2.Text = m_cmb_PressUnit2.Text;
            m_label_UnitSam4_2.Text = m_cmb_PressUnit2.Text;
            m_label_UnitSam5_2.Text = m_cmb_PressUnit2.Text;
        }
        //开始/停止测量
        private void m_button_StartDis2_Click(object sender, EventArgs e)
        {
            // Toggles live measurement. Starting reads the unit (register 64) and the decimal
            // format (register 31) from the module. Only when both reads succeed does it set
            // m_bSamStart, clear the no-reply counter and start the timer.
            int nTemp;
            // A click while measuring only stops it.
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
                return;
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();//清空接受缓冲区
            //单位
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 3;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 64;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                nTemp = (CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256) + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                // Codes follow the order of the unit list, so code 2 gives "MPa". A code above 7
                // is treated as a module that has not been set up, and measurement does not start.
                switch (nTemp)
                {
                    case 0: m_strUnit = "m"; break;
                    case 1: m_strUnit = "kPa"; break;
                    case 2: m_strUnit = "MPa"; break;
                    case 3: m_strUnit = "℃"; break;
                    case 4: m_strUnit = "L"; break;
                    case 5: m_strUnit = "bar"; break;
                    case 6: m_strUnit = "psi"; break;
                    case 7: m_strUnit = "Pa"; break;
                    default:
                        MessageBox.Show("模块参数尚未设置，请先设置模块！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                }
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //数据格式
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 3;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 31;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 1;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5; //接收数据长度
            //发送读指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                nTemp = (CGlobalVar.m_SerialComu.m_RecvModbus[3] * 256) + CGlobalVar.m_SerialComu.m_RecvModbus[4];
                if (nTemp < 0 || nTemp > 4)
                {
                    MessageBox.Show("数据格式错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // Stored for OnDataReceived2: with 3 decimals, a raw 1234 shows as "01.234".
                    m_nDotR = nTemp;
                }
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //开启定时器
            m_bSamStart = true;
            // The flag and counter are set before the timer starts, so the first tick's query and
            // its reply are both handled.
            m_nSendNoRecv = 0;
            m_timer_FormCalD_2.Start();
            m_button_StartDis2.Text = "停止测量";
        }
        //自动测算
        private void m_button_AutoRange2_Click(object sender, EventArgs e)
        {
            // Picks a signal range from two readings. It writes 0 to register 67, samples with
            // zero signal applied, then samples with the maximum signal. It then chooses the
            // narrowest range whose multiplier keeps the larger magnitude below 500000. A zero
            // reading beyond ±500000 selects "+/-1000mV" at once.
            int nSamData0;
            int nSamData1;
            if (m_bSamStart)
            {
                m_bSamStart = false;
                m_timer_FormCalD_2.Stop();
                m_button_StartDis2.Text = "开始测量";
            }
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();//清空接受缓冲区
            
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
            // Register 67 gets 0, the code SetPreCalParam2 sends for list index 7, "+/-80mV".
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 67;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6; //接收数据长度
            //发送指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            nSamData0 = 0;
            nSamData1 = 0;
            // Blocks until the operator confirms that the zero signal is applied.
            MessageBox.Show("请加信号采样零点！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);//进入采样点0采样
            //设置采样参数
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            // An 8-byte frame: function 6, register bytes 2 and 1, then four zero bytes. The reply
            // is 7 bytes with a signed 32-bit reading in bytes 3 to 6, high byte first.
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 2;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 1;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0;//采样点0
            CGlobalVar.m_SerialComu.m_SendModbus[6] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[7] = 0;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 8; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 7; //接收数据长度
            //发送指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                nSamData0 = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                             CGlobalVar.m_SerialComu.m_RecvModbus[6];
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A zero reading beyond ±500000 ends the test with "+/-1000mV" selected; the maximum
            // is not sampled.
            if (nSamData0 > 500000 || nSamData0 < -500000)
            {
                m_cmb_SigRange2.SelectedIndex = 8;
                MessageBox.Show("自动测试完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBox.Show("请加信号采样最大值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);//进入采样点1采样
            //设置采样参数
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(CGlobalVar.ADDR);
            // The maximum reading uses the same frame as the zero reading.
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 6;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 2;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 1;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0;//采样点0
            CGlobalVar.m_SerialComu.m_SendModbus[6] = 0;
            CGlobalVar.m_SerialComu.m_SendModbus[7] = 0;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 8; //发送数据长度
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 7; //接收数据长度
            //发送指令
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            //检查应答数据
            if (CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                nSamData1 = (CGlobalVar.m_SerialComu.m_RecvModbus[3] << 24) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[4] << 16) +
                                            (CGlobalVar.m_SerialComu.m_RecvModbus[5] << 8) +
                                             CGlobalVar.m_SerialComu.m_RecvModbus[6];
            }
            else
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A maximum beyond ±500000 is reported as a sensor error, and no range is chosen.
            if (nSamData1 > 500000 || nSamData1 < -500000)
            {
                MessageBox.Show("最大值采样有误，请检查传感器！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double value;
            // The larger magnitude of the two readings decides; with −60000 and 20000 it is 60000.
            if(Math.Abs(nSamData1)>Math.Abs(nSamData0))
            {
                value = Math.Abs(nSamData1);
            }
            else
            {
                value = Math.Abs(nSamData0);
            }
            int nData = 0;
            // The tests run from the smallest multiplier to the largest, and each later test is
            // stricter, so the last one that holds wins. For 40000, ×12 gives 480000 and passes,
            // but ×16 gives 640000 and fails, so the code is 6. A magnitude from 250000 to 500000
            // passes none, which leaves code 0.
            if(value>500000)
            {
                nData = 8;
            }
            if (value*2 < 500000)
            {
                nData = 1;
            }
            if (value * 4 < 500000)
            {
                nData = 2;
            }
            if (value * 6 < 500000)
            {
                nData = 3;
            }
            if (value * 8 < 500000)
            {
                nData = 4;
            }
            if (value * 10 < 500000)
            {
                nData = 5;
            }
            if (value * 12 < 500000)
            {
                nData = 6;
            }
            if (value * 16 < 500000)
            {
                nData = 7;
            }
            // Codes below 8 map to index 7 − code, as in SetPreCalParam2. Code 6 selects "+/-7mV"
            // and code 0 selects "+/-80mV". For 100000, only the ×2 and ×4 tests pass, giving code
            // 2 and "+/-20mV".
            if (nData < 8)
            {
                m_cmb_SigRange2.SelectedIndex = 7 - nData;
            }
            else
            {
                m_cmb_SigRange2.SelectedIndex = 8;
            }
            MessageBox.Show("自动测试完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
