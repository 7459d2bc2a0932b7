/*
 * Provides a dialog for current-output calibration. It loads the values for 4 mA and 20 mA and
 * five output points in milliamps from an INI file beside the executable, lets the user edit them,
 * converts each point to a 16-bit value and sends it to the device over the shared serial link.
 * The constructor fills the boxes through ReadSettings. The OK handler checks all seven fields,
 * then for each point computes a value, builds a command in the shared
 * CGlobalVar.m_SerialComu.m_SendCmd object, writes it and reads the reply. Only after all five
 * points succeed are the fields saved back with SaveSettings and the dialog closed with OK.
 * OperateIniFile wraps the Windows profile-file calls used to read and write the INI file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace D01校准测试
{
    public partial class FormAdjustI : Form
    {
        /// <summary>
        /// These five boxes are declared here rather than with the other controls, but
        /// InitializeComponent still creates and places them; being public, code outside the form
        /// can reach them.
        /// </summary>
        public TextBox m_Edit_OutI2;
        public TextBox m_Edit_OutI4;
        public TextBox m_Edit_OutI1;
        public TextBox m_Edit_OutI5;
        public TextBox m_Edit_OutI3;

        public FormAdjustI()
        {
            // Must run first because ReadSettings writes into the text boxes it creates; the INI
            // values then replace the designer defaults.
            InitializeComponent();

            ReadSettings();                     //读配置文件
            // The check box is not set in the designer, so it is already unchecked and this
            // assignment raises no CheckedChanged event; that is why the two boxes are disabled
            // explicitly below.
            m_checkBox_I.Checked = false;       //输出电流参数不可调
            m_Edit_I4.Enabled = false;
            m_Edit_I20.Enabled = false;
        }

        /// <summary>
        /// Keeps the 4 mA and 20 mA boxes editable only while the box is ticked; the five
        /// output-point boxes stay editable at all times. Disabled boxes keep their text, so the OK
        /// handler uses them either way.
        /// </summary>
        private void m_checkBox_I_CheckedChanged(object sender, EventArgs e)
        {
            //输出电流参数可调
            if (m_checkBox_I.Checked)
            {
                m_Edit_I4.Enabled = true;
                m_Edit_I20.Enabled = true;
            }
            //输出电流参数不可调
            else
            {
                m_Edit_I4.Enabled = false;
                m_Edit_I20.Enabled = false;
            }
        }

        //读配置文件
        private void ReadSettings()
        {
            //取配置文件的路径及名字
            string path = Application.StartupPath + "\\CalD01IAdjust.ini";
            //从配置文件中读字符
            String Data = OperateIniFile.ReadIniData("电流参数", "4mA", "", path);
            // ReadIniData returns an empty string when the file is missing, and the empty default
            // passed above comes back when the key is absent, so in both cases the designer text
            // (for example 200 and 4900) stays. A key stored with an empty value is treated the
            // same way.
            if (Data != string.Empty)
            {
                //将读取的数据写进编辑栏
                m_Edit_I4.Text = Data;
            }
            //从配置文件中读字符
            Data = OperateIniFile.ReadIniData("电流参数", "20mA", "", path);
            if (Data != string.Empty)
            {
                //将读取的数据写进编辑栏
                m_Edit_I20.Text = Data;
            }
            //从配置文件中读字符
            Data = OperateIniFile.ReadIniData("电流参数", "OutI1", "", path);
            if (Data != string.Empty)
            {
                //将读取的数据写进编辑栏
                m_Edit_OutI1.Text = Data;
            }
            //从配置文件中读字符
            Data = OperateIniFile.ReadIniData("电流参数", "OutI2", "", path);
            if (Data != string.Empty)
            {
                //将读取的数据写进编辑栏
                m_Edit_OutI2.Text = Data;
            }
            //从配置文件中读字符
            Data = OperateIniFile.ReadIniData("电流参数", "OutI3", "", path);
            if (Data != string.Empty)
            {
                //将读取的数据写进编辑栏
                m_Edit_OutI3.Text = Data;
            }
            //从配置文件中读字符
            Data = OperateIniFile.ReadIniData("电流参数", "OutI4", "", path);
            if (Data != string.Empty)
            {
                //将读取的数据写进编辑栏
                m_Edit_OutI4.Text = Data;
            }
            //从配置文件中读字符
            Data = OperateIniFile.ReadIniData("电流参数", "OutI5", "", path);
            if (Data != string.Empty)
            {
                //将读取的数据写进编辑栏
                m_Edit_OutI5.Text = Data;
            }
        }

        //保存配置信息
        private void SaveSettings()
        {
            //取配置文件的路径及名字
            string path = Application.StartupPath + "\\CalD01IAdjust.ini";
            //从编辑框中取字符
            string Data = m_Edit_I4.Text;
            //将编辑栏的更改写进配置文件
            if (!OperateIniFile.WriteIniData("电流参数", "4mA", Data, path))
                return;
            //从编辑框中取字符
            Data = m_Edit_I20.Text;
            //将编辑栏的更改写进配置文件
            if (!OperateIniFile.WriteIniData("电流参数", "20mA", Data, path))
                return;
            //从编辑框中取字符
            Data = m_Edit_OutI1.Text;
            //将编辑栏的更改写进配置文件
            if (!OperateIniFile.WriteIniData("电流参数", "OutI1", Data, path))
                return;
            //从编辑框中取字符
            Data = m_Edit_OutI2.Text;
            //将编辑栏的更改写进配置文件
            if (!OperateIniFile.WriteIniData("电流参数", "OutI2", Data, path))
                return;
            //从编辑框中取字符
            Data = m_Edit_OutI3.Text;
            //将编辑栏的更改写进配置文件
            if (!OperateIniFile.WriteIniData("电流参数", "OutI3", Data, path))
                return;
            //从编辑框中取字符
            Data = m_Edit_OutI4.Text;
            //将编辑栏的更改写进配置文件
            if (!OperateIniFile.WriteIniData("电流参数", "OutI4", Data, path))
                return;
            //从编辑框中取字符
            Data = m_Edit_OutI5.Text;
            //将编辑栏的更改写进配置文件
            OperateIniFile.WriteIniData("电流参数", "OutI5", Data, path);
        }

        //写参数修改指令
        private void m_button_OK_Click(object sender, EventArgs e)
        {
            // Trim makes a box holding only spaces count as empty; all seven boxes are checked,
            // including the two that may be disabled, before anything is sent.
            if (m_Edit_I4.Text.Trim() == "" || m_Edit_I20.Text.Trim() == "" || m_Edit_OutI1.Text.Trim() == "" || m_Edit_OutI2.Text.Trim() == "" || m_Edit_OutI3.Text.Trim() == "" || m_Edit_OutI4.Text.Trim() == "" || m_Edit_OutI5.Text.Trim() == "")
            {
                MessageBox.Show("参数设置错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every field must also be a number before any command is sent, so a malformed entry
            // shows the same message instead of ending the handler with an exception. Parsing
            // follows the current culture's decimal separator.
            float fTest;
            if (!float.TryParse(m_Edit_I4.Text.Trim(), out fTest) || !float.TryParse(m_Edit_I20.Text.Trim(), out fTest) || !float.TryParse(m_Edit_OutI1.Text.Trim(), out fTest) || !float.TryParse(m_Edit_OutI2.Text.Trim(), out fTest) || !float.TryParse(m_Edit_OutI3.Text.Trim(), out fTest) || !float.TryParse(m_Edit_OutI4.Text.Trim(), out fTest) || !float.TryParse(m_Edit_OutI5.Text.Trim(), out fTest))
            {
                MessageBox.Show("参数设置错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // TryParse and Convert.ToSingle both use the current culture, so these conversions
            // cannot throw after the check above.
            float Value4_0 = Convert.ToSingle(m_Edit_I4.Text.Trim());
            float Value20_0 = Convert.ToSingle(m_Edit_I20.Text.Trim());

            float Value0 = Convert.ToSingle(m_Edit_OutI1.Text.Trim());
            // Linear interpolation where a point of 4 mA maps to the 4 mA value and 20 mA to the
            // 20 mA value, 16 being the mA span between them. With the defaults 200 and 4900 and a
            // point of 8: 4700*4/16 + 200 = 1375; 12 gives 2550 and 20 gives 4900. The cast
            // truncates, so 1375.9 becomes 1375.
            int Value = (int)(((Value20_0 - Value4_0) * (Value0 - 4) / 16) + Value4_0);
            // Rejects results outside 100..4950, which also keeps Value within the two bytes sent.
            // Each point is checked only just before it is sent, so a bad later point stops the
            // handler after earlier points were already written to the device, and nothing is
            // saved.
            if (Value < 100 || Value > 4950)
            {
                MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The command object is shared through CGlobalVar, so its data list is cleared before
            // each point so no bytes carry over from the previous command; the address is split
            // into low byte and high byte.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 0x03;
            // Three data bytes, matching m_Length: a point selector (0x10 here, rising to 0x14 for
            // the fifth point), then Value low byte and high byte, so 1375 goes out as 0x5F, 0x05.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x10);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Value);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Value >> 8));
            // A failed write stops here, so no later points are tried and the reply is not read.
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Gives the device 100 ms before ReadCmd. These sleeps run on the UI thread, so the
            // dialog does not respond while the points are sent, for at least 1.3 s in total when
            // all five succeed.
            Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Waits a further 200 ms before building the next point's command.
            Thread.Sleep(200);
            // Cannot throw here, since every box passed TryParse above.
            Value0 = Convert.ToSingle(m_Edit_OutI2.Text.Trim());
            Value = (int)(((Value20_0 - Value4_0) * (Value0 - 4) / 16) + Value4_0);
            if (Value < 100 || Value > 4950)
            {
                MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 0x03;
            // 0x11 selects the second output point; the value bytes follow in the same
            // low-then-high order.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x11);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Value);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Value >> 8));
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Thread.Sleep(200);
            Value0 = Convert.ToSingle(m_Edit_OutI3.Text.Trim());
            Value = (int)(((Value20_0 - Value4_0) * (Value0 - 4) / 16) + Value4_0);
            if (Value < 100 || Value > 4950)
            {
                MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 0x03;
            // 0x12 selects the third output point.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x12);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Value);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Value >> 8));
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Thread.Sleep(200);
            Value0 = Convert.ToSingle(m_Edit_OutI4.Text.Trim());
            Value = (int)(((Value20_0 - Value4_0) * (Value0 - 4) / 16) + Value4_0);
            if (Value < 100 || Value > 4950)
            {
                MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 0x03;
            // 0x13 selects the fourth output point.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x13);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Value);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Value >> 8));
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Thread.Sleep(200);
            Value0 = Convert.ToSingle(m_Edit_OutI5.Text.Trim());
            Value = (int)(((Value20_0 - Value4_0) * (Value0 - 4) / 16) + Value4_0);
            if (Value < 100 || Value > 4950)
            {
                MessageBox.Show("电流参数超出范围，请重新设置！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear();
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte)(CGlobalVar.ADDR);
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte)(CGlobalVar.ADDR >> 8);
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 0x10;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 0x03;
            // 0x14 selects the fifth output point.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add(0x14);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)Value);
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add((byte)(Value >> 8));
            if (!CGlobalVar.m_SerialComu.WriteCmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadCmd())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached only when all five points were written and ReadCmd returned true each time.
            // SaveSettings stops at the first INI write that fails, and its result is not checked
            // here.
            SaveSettings();
            // Setting DialogResult on a modal dialog closes it. The Cancel button closes with
            // Cancel through its designer-set DialogResult, without sending or saving.
            this.DialogResult = DialogResult.OK;
        }
    }

    //操作INI文件类
    public class OperateIniFile
    {
        /// <summary>
        /// With no CharSet given, strings are marshaled as ANSI, so the Chinese section and key
        /// names are converted with the system code page.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Copies at most size characters, terminator included, into retVal and returns the count
        /// copied; ReadIniData ignores that count.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 读INI文件指定Key值的函数
        /// </summary>
        /// <param name="Section">INI文件节点名</param>
        /// <param name="Key">要读的键值</param>
        /// <param name="NoText">读如异常的返回值</param>
        /// <returns></returns>
        public static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {
            // When the file is missing, String.Empty is returned whatever NoText holds, so NoText
            // applies only when the file exists but the section or key is absent.
            if (File.Exists(iniFilePath))
            {
                // The 1024-character buffer caps the value, so a longer stored value comes back
                // truncated.
                StringBuilder temp = new StringBuilder(1024);
                GetPrivateProfileString(Section, Key, NoText, temp, 1024, iniFilePath);
                return temp.ToString();
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// 写INI文件指定Key值的函数
        /// </summary>
        /// <param name="Section">INI文件节点名</param>
        /// <param name="Key">要写的键值</param>
        /// <param name="Value">写进INI文件的值</param>
        /// <returns></returns>
        public static bool WriteIniData(string Section, string Key, string Value, string iniFilePath)
        {
            // A missing file is first created empty, and its handle is closed at once so
            // WritePrivateProfileString can open it.
            if (File.Exists(iniFilePath) == false)
            {
                FileStream FS = File.Create(iniFilePath);
                FS.Close();
            }
            int OpStation = WritePrivateProfileString(Section, Key, Value, iniFilePath);
            // A zero return means the write failed and is reported as false; SaveSettings then
            // skips every later key.
            if (OpStation == 0)
            {
                return false;
            }
            return true;
        }
    }

    //定制回调事件，用于更新日志信息
    public delegate void RefreshMessageEventHandler();
}
