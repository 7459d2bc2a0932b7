/*
 * Lets the operator change the connected device's communication address, baud rate and parity over
 * the shared serial link held in CGlobalVar.m_SerialComu. Each change button works the same way.
 * It fills the shared m_SendModbus buffer with a six-byte function 0x06 unlock frame, sends it,
 * waits 100 ms and reads the reply. It then reuses the same buffer for a second frame that writes
 * the new value to that setting's own register. A failed write or read stops the sequence with a
 * message box, and after a baud or parity change the chosen text is stored in CGlobalVar and the
 * ComuParamMessageEvent handlers are invoked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.Threading;

namespace D01校准测试
{
	/// <summary>
	/// FormChgComu 的摘要说明。
	/// </summary>
	public class FormChgComu : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_button_OK;
        public System.Windows.Forms.ComboBox m_cmb_bps;
        public System.Windows.Forms.TextBox m_Edit_ComuAddr;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox m_cmb_Parity;
        private System.Windows.Forms.Button m_button_ChgAddr;
        private System.Windows.Forms.Button m_button_ChgBps;
        private System.Windows.Forms.Button m_button_ChgJY;
        //定义事件流程
        private RefreshMessageEventHandler ModifyMessageEvent;
        /// <summary>
        /// Subscribers are kept in ModifyMessageEvent, which is called directly after a successful
        /// baud rate or parity change, once CGlobalVar already holds the new string.
        /// </summary>
        public event RefreshMessageEventHandler ComuParamMessageEvent
        {
            add
            {
                ModifyMessageEvent += value;
            }
            remove
            {
                ModifyMessageEvent -= value;
            }
        }
		public FormChgComu()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
        //修改确定
        private void m_button_OK_Click(object sender, System.EventArgs e)
        {
            int nTmp;
            // The address goes into the single address byte of every frame, so it must be 1 to
            // 255. Empty or non-numeric text is out of range too.
            if (!int.TryParse(m_Edit_ComuAddr.Text.Trim(), out nTmp) || nTmp < 1 || nTmp > 255)
            {
                MessageBox.Show("地址超出范围！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // IndexOf compares the trimmed text with the listed strings, so typed text passes only
            // when it equals one of them exactly, and empty text gives -1.
            if ((m_cmb_bps.Items.IndexOf(m_cmb_bps.Text.Trim())) < 0)
            {
                MessageBox.Show("波特率选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((m_cmb_Parity.Items.IndexOf(m_cmb_Parity.Text.Trim())) < 0)
            {
                MessageBox.Show("奇偶校验选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Close is reached only after all three checks pass, and nothing is sent to the device
            // from this handler.
            this.Close();
        }

        //退出取消
        private void m_button_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        //修改设备通信地址
        private void m_button_ChgAddr_Click(object sender, System.EventArgs e)
        {
            // With the port closed the click does nothing and shows no message.
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen) return;
            UInt16 addTemp=0;
            // The new address must be 1 to 255, as the exit button checks, before anything is sent.
            if (!UInt16.TryParse(m_Edit_ComuAddr.Text.Trim(), out addTemp) || addTemp < 1 || addTemp > 255)
            {
                MessageBox.Show("地址超出范围！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //解锁
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            // The unlock frame goes to the device's current address ADDR, with function 0x06,
            // register 0x000A and the fixed value bytes 0x38 0x79, and the new address is sent
            // only after this frame gets a reply.
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x0A;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x38;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x79;
            // Both lengths are set again for every frame, because the buffer and the counts belong
            // to CGlobalVar.m_SerialComu and are shared by every form that sends through it.
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ReadMoudbus runs only after a 100 ms pause that follows the write.
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //修改设备通信参数
            addTemp = Convert.ToUInt16(m_Edit_ComuAddr.Text.Trim());
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x0;
            // Register 0x0000 takes the address as a high byte and then a low byte, so address 200
            // is sent as 0x00 and 0xC8.
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x00;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(addTemp >> 0x08);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)addTemp;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            // ADDR switches to the new address before the reply is read, so it stays changed even
            // when ReadMoudbus then fails. All later frames from any form that use ADDR go to the
            // new address.
            CGlobalVar.ADDR = addTemp;
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Unlike the baud and parity changes, this path stores no setting string and raises no
            // event.
            MessageBox.Show("通信参数修改完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //修改设备通信波特率
        private void m_button_ChgBps_Click(object sender, System.EventArgs e)
        {
            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen) return;
            UInt16 btlTmp = 0;
            // Only a listed rate is sent, so the rate stored below is the one the device gets.
            if ((m_cmb_bps.Items.IndexOf(m_cmb_bps.Text.Trim())) < 0)
            {
                MessageBox.Show("波特率选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Device codes are 2400 → 1, 4800 → 2, 9600 → 3 and 19200 → 4.
            switch (m_cmb_bps.Text.Trim())
            {
                case "2400":
                    btlTmp = 1;
                    break;
                case "4800":
                    btlTmp = 2;
                    break;
                case "9600":
                    btlTmp = 3;
                    break;
                // The default branch covers 19200, the only listed rate left after the list check
                // above.
                default:
                    btlTmp = 4;
                    break;
            }
            //解锁
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x0A;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x38;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x79;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //修改设备通信参数
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x0;
            // Register 0x0001 takes the rate code as a high byte and then a low byte, so 9600
            // gives code 3 and is sent as 0x00 0x03.
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x01;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(btlTmp >> 0x08);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)btlTmp;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("通信参数修改完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The chosen rate is stored only after both frames are answered, and before the
            // handlers run, so the handlers read the new value.
            CGlobalVar.stic_strBps = m_cmb_bps.Text.Trim();
            ModifyMessageEvent();
        }
        private void m_button_ChgJY_Click(object sender, System.EventArgs e)
        {
            UInt16 jyTmp = 0;
            // Only a listed parity is sent, so the parity stored below is the one the device gets.
            if ((m_cmb_Parity.Items.IndexOf(m_cmb_Parity.Text.Trim())) < 0)
            {
                MessageBox.Show("奇偶校验选择错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //解锁
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x0;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x0A;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x38;
            CGlobalVar.m_SerialComu.m_SendModbus[5] = 0x79;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //修改设备通信参数
            switch (m_cmb_Parity.Text.Trim())
            {
                case "None":
                    jyTmp = 0;
                    break;
                case "Odd":
                    jyTmp = 1;
                    break;
                // The default branch covers Even, the only listed parity left, so None gives 0,
                // Odd gives 1 and Even gives 2.
                default:
                    jyTmp = 2;
                    break;
            }

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x0;
            // Register 0x0006 takes the parity code as a high byte and then a low byte, so Odd is
            // sent as 0x00 0x01.
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = (byte)(jyTmp >> 0x08);
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)jyTmp;
            CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 6;
            if (!CGlobalVar.m_SerialComu.Write485Cmd())
            {
                MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.Threading.Thread.Sleep(100);
            if (!CGlobalVar.m_SerialComu.ReadMoudbus())
            {
                MessageBox.Show("指令发送失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("通信参数修改完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The parity is stored only after both replies, so a failure on either frame leaves
            // stic_strParity unchanged and raises no event.
            CGlobalVar.stic_strParity = m_cmb_Parity.Text.Trim();
            ModifyMessageEvent();
        }
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer,
			// and the null check covers a form that created no designer components.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_cmb_bps = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_Edit_ComuAddr = new System.Windows.Forms.TextBox();
            this.m_button_OK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cmb_Parity = new System.Windows.Forms.ComboBox();
            this.m_button_ChgAddr = new System.Windows.Forms.Button();
            this.m_button_ChgBps = new System.Windows.Forms.Button();
            this.m_button_ChgJY = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_cmb_bps
            // 
            this.m_cmb_bps.FormattingEnabled = true;
            this.m_cmb_bps.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cmb_bps.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200"});
            this.m_cmb_bps.Location = new System.Drawing.Point(120, 73);
            this.m_cmb_bps.Name = "m_cmb_bps";
            this.m_cmb_bps.Size = new System.Drawing.Size(72, 20);
            this.m_cmb_bps.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "通信频率(bps)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "通信地址(1-255)";
            // 
            // m_Edit_ComuAddr
            // 
            this.m_Edit_ComuAddr.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_ComuAddr.Location = new System.Drawing.Point(120, 25);
            this.m_Edit_ComuAddr.Name = "m_Edit_ComuAddr";
            this.m_Edit_ComuAddr.Size = new System.Drawing.Size(72, 21);
            this.m_Edit_ComuAddr.TabIndex = 15;
            // 
            // m_button_OK
            // 
            this.m_button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_button_OK.Location = new System.Drawing.Point(102, 162);
            this.m_button_OK.Name = "m_button_OK";
            this.m_button_OK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_button_OK.Size = new System.Drawing.Size(101, 30);
            this.m_button_OK.TabIndex = 16;
            this.m_button_OK.Text = "退　出";
            this.m_button_OK.UseVisualStyleBackColor = true;
            this.m_button_OK.Click += new System.EventHandler(this.m_button_OK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "校验位";
            // 
            // m_cmb_Parity
            // 
            this.m_cmb_Parity.FormattingEnabled = true;
            this.m_cmb_Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.m_cmb_Parity.Location = new System.Drawing.Point(120, 120);
            this.m_cmb_Parity.Name = "m_cmb_Parity";
            this.m_cmb_Parity.Size = new System.Drawing.Size(72, 20);
            this.m_cmb_Parity.TabIndex = 19;
            // 
            // m_button_ChgAddr
            // 
            this.m_button_ChgAddr.Location = new System.Drawing.Point(210, 23);
            this.m_button_ChgAddr.Name = "m_button_ChgAddr";
            this.m_button_ChgAddr.Size = new System.Drawing.Size(79, 23);
            this.m_button_ChgAddr.TabIndex = 20;
            this.m_button_ChgAddr.Text = "修改地址";
            this.m_button_ChgAddr.UseVisualStyleBackColor = true;
            this.m_button_ChgAddr.Click += new System.EventHandler(this.m_button_ChgAddr_Click);
            // 
            // m_button_ChgBps
            // 
            this.m_button_ChgBps.Location = new System.Drawing.Point(210, 71);
            this.m_button_ChgBps.Name = "m_button_ChgBps";
            this.m_button_ChgBps.Size = new System.Drawing.Size(79, 23);
            this.m_button_ChgBps.TabIndex = 21;
            this.m_button_ChgBps.Text = "修改波特率";
            this.m_button_ChgBps.UseVisualStyleBackColor = true;
            this.m_button_ChgBps.Click += new System.EventHandler(this.m_button_ChgBps_Click);
            // 
            // m_button_ChgJY
            // 
            this.m_button_ChgJY.Location = new System.Drawing.Point(210, 118);
            this.m_button_ChgJY.Name = "m_button_ChgJY";
            this.m_button_ChgJY.Size = new System.Drawing.Size(79, 23);
            this.m_button_ChgJY.TabIndex = 22;
            this.m_button_ChgJY.Text = "修改校验位";
            this.m_button_ChgJY.UseVisualStyleBackColor = true;
            this.m_button_ChgJY.Click += new System.EventHandler(this.m_button_ChgJY_Click);
            // 
            // FormChgComu
            // 
            this.ClientSize = new System.Drawing.Size(301, 204);
            this.Controls.Add(this.m_button_ChgJY);
            this.Controls.Add(this.m_button_ChgBps);
            this.Controls.Add(this.m_button_ChgAddr);
            this.Controls.Add(this.m_cmb_Parity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_button_OK);
            this.Controls.Add(this.m_Edit_ComuAddr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_cmb_bps);
            this.Controls.Add(this.label2);
            this.Name = "FormChgComu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "D01通信参数调整";
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
