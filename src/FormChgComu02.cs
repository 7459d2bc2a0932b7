/*
 * A dialog for changing a device's address, baud-rate code and parity code over the serial link in
 * CGlobalVar.m_SerialComu. Each change button checks its field and fills the shared six-byte send
 * buffer: current address, function code 0x06, a two-byte register number and a two-byte value,
 * high byte first. It then sets both lengths to 6, calls Write485Cmd, waits 100 ms and calls
 * ReadMoudbus. The baud and parity changes save the chosen text globally and raise
 * ComuParamMessageEvent2. The exit button only checks the inputs and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace D01校准测试
{
    public class FormChgComu02 : Form
    {
        /// <summary>
        /// Raised after a baud or parity change succeeds and only after the matching CGlobalVar
        /// string is updated, so handlers see the new value there.
        /// </summary>
        public event RefreshMessageEventHandler ComuParamMessageEvent2;

        public FormChgComu02()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo item strings set here are the only values the handlers accept, and the bps and
        /// parity handlers compare the text against the same literals, so the two must be changed
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            m_button_ChgJY = new System.Windows.Forms.Button();
            m_button_ChgBps = new System.Windows.Forms.Button();
            m_button_ChgAddr = new System.Windows.Forms.Button();
            m_cmb_Parity = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            m_button_OK = new System.Windows.Forms.Button();
            m_Edit_ComuAddr = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            m_cmb_bps = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_button_ChgJY
            // 
            m_button_ChgJY.Location = new System.Drawing.Point(201, 115);
            m_button_ChgJY.Name = "m_button_ChgJY";
            m_button_ChgJY.Size = new System.Drawing.Size(79, 23);
            m_button_ChgJY.TabIndex = 32;
            m_button_ChgJY.Text = "修改校验位";
            m_button_ChgJY.UseVisualStyleBackColor = true;
            m_button_ChgJY.Click += new System.EventHandler(m_button_ChgJY_Click);
            // 
            // m_button_ChgBps
            // 
            m_button_ChgBps.Location = new System.Drawing.Point(201, 68);
            m_button_ChgBps.Name = "m_button_ChgBps";
            m_button_ChgBps.Size = new System.Drawing.Size(79, 23);
            m_button_ChgBps.TabIndex = 31;
            m_button_ChgBps.Text = "修改波特率";
            m_button_ChgBps.UseVisualStyleBackColor = true;
            m_button_ChgBps.Click += new System.EventHandler(m_button_ChgBps_Click);
            // 
            // m_button_ChgAddr
            // 
            m_button_ChgAddr.Location = new System.Drawing.Point(201, 20);
            m_button_ChgAddr.Name = "m_button_ChgAddr";
            m_button_ChgAddr.Size = new System.Drawing.Size(79, 23);
            m_button_ChgAddr.TabIndex = 30;
            m_button_ChgAddr.Text = "修改地址";
            m_button_ChgAddr.UseVisualStyleBackColor = true;
            m_button_ChgAddr.Click += new System.EventHandler(m_button_ChgAddr_Click);
            // 
            // m_cmb_Parity
            // 
            m_cmb_Parity.FormattingEnabled = true;
            m_cmb_Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            m_cmb_Parity.Location = new System.Drawing.Point(111, 117);
            m_cmb_Parity.Name = "m_cmb_Parity";
            m_cmb_Parity.Size = new System.Drawing.Size(72, 20);
            m_cmb_Parity.TabIndex = 29;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(5, 120);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 12);
            label3.TabIndex = 28;
            label3.Text = "校验位";
            // 
            // m_button_OK
            // 
            m_button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_button_OK.Location = new System.Drawing.Point(93, 159);
            m_button_OK.Name = "m_button_OK";
            m_button_OK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            m_button_OK.Size = new System.Drawing.Size(101, 30);
            m_button_OK.TabIndex = 27;
            m_button_OK.Text = "退　出";
            m_button_OK.UseVisualStyleBackColor = true;
            m_button_OK.Click += new System.EventHandler(m_button_OK_Click);
            // 
            // m_Edit_ComuAddr
            // 
            m_Edit_ComuAddr.ImeMode = System.Windows.Forms.ImeMode.Off;
            m_Edit_ComuAddr.Location = new System.Drawing.Point(111, 22);
            m_Edit_ComuAddr.Name = "m_Edit_ComuAddr";
            m_Edit_ComuAddr.Size = new System.Drawing.Size(72, 21);
            m_Edit_ComuAddr.TabIndex = 26;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(5, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(95, 12);
            label1.TabIndex = 25;
            label1.Text = "通信地址(1-255)";
            // 
            // m_cmb_bps
            // 
            m_cmb_bps.FormattingEnabled = true;
            m_cmb_bps.ImeMode = System.Windows.Forms.ImeMode.Off;
            m_cmb_bps.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200"});
            m_cmb_bps.Location = new System.Drawing.Point(111, 70);
            m_cmb_bps.Name = "m_cmb_bps";
            m_cmb_bps.Size = new System.Drawing.Size(72, 20);
            m_cmb_bps.TabIndex = 24;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(5, 73);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(83, 12);
            label2.TabIndex = 23;
            label2.Text = "通信频率(bps)";
            // 
            // FormChgComu02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 210);
            this.Controls.Add(m_button_ChgJY);
            this.Controls.Add(m_button_ChgBps);
            this.Controls.Add(m_button_ChgAddr);
            this.Controls.Add(m_cmb_Parity);
            this.Controls.Add(label3);
            this.Controls.Add(m_button_OK);
            this.Controls.Add(m_Edit_ComuAddr);
            this.Controls.Add(label1);
            this.Controls.Add(m_cmb_bps);
            this.Controls.Add(label2);
            this.Name = "FormChgComu02";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "D02通信参数调整";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region//确定
        /// <summary>
        /// Checks the address range and that both combo texts are list items, then closes. The
        /// button also closes the dialog through its DialogResult.
        /// </summary>
        private void m_button_OK_Click(object sender, EventArgs e)
        {
            // Int16 parsing then the range check: "300" parses but fails the upper bound, "70000"
            // fails the parse, and both give the same message.
            Int16 nAddress;
            // Empty or non-numeric input is out of range too.
            if (!Int16.TryParse(this.m_Edit_ComuAddr.Text.Trim(), out nAddress) || nAddress < 1 || nAddress > 255)
            {
                MessageBox.Show("地址超出范围！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // IndexOf compares the trimmed text with the item strings, so a typed "9600 " passes
            // while "9601" is rejected.
            if (this.m_cmb_bps.Items.IndexOf(this.m_cmb_bps.Text.Trim()) < 0)
            {
                MessageBox.Show("波特率选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (this.m_cmb_Parity.Items.IndexOf(this.m_cmb_Parity.Text.Trim()) < 0)
            {
                MessageBox.Show("奇偶校验选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
           
            // Nothing goes to the device here; the settings are sent only by the three change
            // buttons.
            Close();
        }
        #endregion

        #region//取消
        private void m_button_Cancel_Click(object sender, EventArgs e)
        {
            Close();           
        }
        #endregion

        #region//修改地址事件
        private void m_button_ChgAddr_Click(object sender, EventArgs e)
        {
            // A closed port makes the click do nothing, with no message.
            if (CGlobalVar.m_SerialComu.m_SerialMain.IsOpen == false)
                return;

            // The new address must be 1 to 255, as the OK button checks, before anything is sent.
            ushort hAddr = 0;
            if (!ushort.TryParse(this.m_Edit_ComuAddr.Text.Trim(), out hAddr) || hAddr < 1 || hAddr > 255)
            {
                MessageBox.Show("地址超出范围！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            hAddr = Convert.ToUInt16(this.m_Edit_ComuAddr.Text.Trim());

            // Byte 0 is still the old address, because CGlobalVar.ADDR is replaced only after the
            // write; register 0x000D takes the new address, e.g. 17 gives value bytes 0x00 0x11.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x0D;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(hAddr >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)hAddr;

            // The request and the expected reply are both six bytes.
            CGlobalVar.m_SerialComu.m_nSendModLenth = 0x06;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 0x06;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The 100 ms pause lets the reply arrive before reading and blocks the UI thread
            // meanwhile.
            System.Threading.Thread.Sleep(100);

            // ADDR changes once the write succeeds, before the reply is read, so a failed read
            // still leaves the new address in place.
            CGlobalVar.ADDR = hAddr;
            if (CGlobalVar.m_SerialComu.ReadMoudbus() == false)
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("通信参数修改完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region//修改波特率事件
        private void m_button_ChgBps_Click(object sender, EventArgs e)
        {
            if (CGlobalVar.m_SerialComu.m_SerialMain.IsOpen == false)
                return;

            // Only a listed rate is sent, so the rate stored below is the one the device gets.
            if (this.m_cmb_bps.Items.IndexOf(this.m_cmb_bps.Text.Trim()) < 0)
            {
                MessageBox.Show("波特率选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The device takes a code, not the rate itself: 2400→1, 4800→2, 9600→3, 19200→4.
            ushort hBps = 0;
            // The else branch stands for 19200, since the list check above allows only four
            // values.
            if (this.m_cmb_bps.Text.Trim() == "2400")
                hBps = 1;
            else if (this.m_cmb_bps.Text.Trim() == "4800")
                hBps = 2;
            else if (this.m_cmb_bps.Text.Trim() == "9600")
                hBps = 3;
            else
                hBps = 4;

            // Register 0x000F takes the rate code, e.g. 9600 gives code 3, sent as 0x00 0x03.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x0F;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(hBps >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)hBps;

            CGlobalVar.m_SerialComu.m_nSendModLenth = 0x06;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 0x06;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Same pause as the address change.
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus() == false)
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("通信参数修改完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Saved only after both the write and the read succeed; on failure the earlier
            // stic_strBps stays.
            CGlobalVar.stic_strBps = this.m_cmb_bps.Text.Trim();
            ComuParamMessageEvent2();
        }
        #endregion

        #region//修改奇偶校验

        private void m_button_ChgJY_Click(object sender, EventArgs e)
        {
            // None→0, Odd→1, Even→2; only a listed parity is sent. Unlike the other two writes,
            // this one does not check first whether the port is open.
            if (this.m_cmb_Parity.Items.IndexOf(this.m_cmb_Parity.Text.Trim()) < 0)
            {
                MessageBox.Show("奇偶校验选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            UInt16 hJY;
            if (this.m_cmb_Parity.Text.Trim() == "None")
                hJY = 0;
            else if (this.m_cmb_Parity.Text.Trim() == "Odd")
                hJY = 1;
            else
                hJY = 2;

            // Register 0x0044 takes the parity code, e.g. Even gives 0x00 0x02.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x44;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(hJY >> 8);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)hJY;

            CGlobalVar.m_SerialComu.m_nSendModLenth = 0x06;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 0x06;
            // With the port closed, the outcome depends on how Write485Cmd handles it, since no
            // check comes first here.
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);

            if (CGlobalVar.m_SerialComu.ReadMoudbus() == false)
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("通信参数修改完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // As with the baud rate, the string is saved and the event raised only after a
            // successful reply.
            CGlobalVar.stic_strParity = this.m_cmb_Parity.Text.Trim();
            ComuParamMessageEvent2();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Button m_button_ChgJY;
        private Button m_button_ChgBps;
        private Button m_button_ChgAddr;
        /// <summary>
        /// The combo boxes and the address box are public fields, so text a caller sets before
        /// showing the dialog becomes the starting input.
        /// </summary>
        public ComboBox m_cmb_Parity;
        private Label label3;
        private Button m_button_OK;
        public TextBox m_Edit_ComuAddr;
        private Label label1;
        public ComboBox m_cmb_bps;
        private Label label2;
    }
}
