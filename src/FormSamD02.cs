/*
 * A dialog that writes one calibration sample point to the module over Modbus RTU through the
 * shared CGlobalVar.m_SerialComu and closes with OK once a reply with a valid CRC arrives.
 * m_nSamNum and m_nSamPress are not assigned here, so they must be set before OK is clicked.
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
	/// FormSamD02 的摘要说明。
	/// </summary>
	public class FormSamD02 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_button_OK;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox m_Edit_CalP;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label m_label_Unit;
        public int m_nSamNum; //采样序号
        public int m_nSamPress; //采样对应压力

		protected override void Dispose( bool disposing )
		{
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
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_Edit_CalP = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_label_Unit = new System.Windows.Forms.Label();
            this.m_button_OK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_Edit_CalP);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_label_Unit);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(274, 93);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请加信号";
            // 
            // m_Edit_CalP
            // 
            this.m_Edit_CalP.BackColor = System.Drawing.SystemColors.Control;
            this.m_Edit_CalP.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_Edit_CalP.ForeColor = System.Drawing.Color.Black;
            this.m_Edit_CalP.Location = new System.Drawing.Point(96, 35);
            this.m_Edit_CalP.Name = "m_Edit_CalP";
            this.m_Edit_CalP.ReadOnly = true;
            this.m_Edit_CalP.Size = new System.Drawing.Size(87, 29);
            this.m_Edit_CalP.TabIndex = 0;
            this.m_Edit_CalP.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(26, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "信号:";
            // 
            // m_label_Unit
            // 
            this.m_label_Unit.AutoSize = true;
            this.m_label_Unit.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_label_Unit.Location = new System.Drawing.Point(205, 38);
            this.m_label_Unit.Name = "m_label_Unit";
            this.m_label_Unit.Size = new System.Drawing.Size(39, 19);
            this.m_label_Unit.TabIndex = 4;
            this.m_label_Unit.Text = "MPa";
            // 
            // m_button_OK
            // 
            this.m_button_OK.Image = global::D01校准测试.Properties.Resources.OK;
            this.m_button_OK.Location = new System.Drawing.Point(101, 129);
            this.m_button_OK.Name = "m_button_OK";
            this.m_button_OK.Size = new System.Drawing.Size(87, 38);
            this.m_button_OK.TabIndex = 75;
            this.m_button_OK.Text = "确定";
            this.m_button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_OK.UseVisualStyleBackColor = true;
            this.m_button_OK.Click += new System.EventHandler(this.m_button_OK_Click);
            // 
            // FormSamD02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 179);
            this.Controls.Add(this.m_button_OK);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormSamD02";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "D01信号采样";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
		public FormSamD02()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Writes one sample point to register 0x0201: the sample number, then its pressure. The
        /// request is 8 bytes and a 7-byte reply is expected.
        /// </summary>
        private void m_button_OK_Click(object sender, System.EventArgs e)
        {
            int nTmp = 0;
            // Only the low byte of CGlobalVar.ADDR is used, so Modbus addresses range from 0 to
            // 255.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)CGlobalVar.ADDR;
            CGlobalVar.m_SerialComu.m_SendModbus[1] = 0x06;
            CGlobalVar.m_SerialComu.m_SendModbus[2] = 0x02;
            CGlobalVar.m_SerialComu.m_SendModbus[3] = 0x01;
            CGlobalVar.m_SerialComu.m_SendModbus[4] = 0x0;
            // The register value is the sample number, with 0 as its high byte, so it is limited
            // to 0..255 by the byte cast.
            CGlobalVar.m_SerialComu.m_SendModbus[5] = (byte)m_nSamNum;
            nTmp = m_nSamPress;
            // The pressure goes high byte first, so 1500 (0x05DC) is sent as 05 DC.
            CGlobalVar.m_SerialComu.m_SendModbus[6] = (byte)(nTmp >> 0x08);
            CGlobalVar.m_SerialComu.m_SendModbus[7] = (byte)(nTmp);
            CGlobalVar.m_SerialComu.m_nSendModLenth = 8;
            // ReadMoudbus therefore waits for 9 bytes, which include the CRC.
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 7;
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
            // OK is the result only once the point has been sent and answered; a failure leaves
            // the dialog open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
	}
}
