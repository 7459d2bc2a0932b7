namespace D01校准测试
{
    partial class FormSetCom
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose ( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose ( );
            }
            base.Dispose ( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent ( )
        {
            this.m_button_OK = new System.Windows.Forms.Button();
            this.m_button_Cancel = new System.Windows.Forms.Button();
            this.m_combo_Com = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_combo_BPS = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_combo_CheckOut = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // m_button_OK
            // 
            this.m_button_OK.Location = new System.Drawing.Point(13, 148);
            this.m_button_OK.Name = "m_button_OK";
            this.m_button_OK.Size = new System.Drawing.Size(102, 33);
            this.m_button_OK.TabIndex = 0;
            this.m_button_OK.Text = "保存设置";
            this.m_button_OK.UseVisualStyleBackColor = true;
            this.m_button_OK.Click += new System.EventHandler(this.m_button_OK_Click);
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.Location = new System.Drawing.Point(151, 148);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(102, 33);
            this.m_button_Cancel.TabIndex = 1;
            this.m_button_Cancel.Text = "Cancel";
            this.m_button_Cancel.UseVisualStyleBackColor = true;
            this.m_button_Cancel.Click += new System.EventHandler(this.m_button_Cancel_Click);
            // 
            // m_combo_Com
            // 
            this.m_combo_Com.FormattingEnabled = true;
            this.m_combo_Com.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.m_combo_Com.Location = new System.Drawing.Point(121, 13);
            this.m_combo_Com.Name = "m_combo_Com";
            this.m_combo_Com.Size = new System.Drawing.Size(132, 20);
            this.m_combo_Com.TabIndex = 4;
            this.m_combo_Com.Text = "COM1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "选择串口";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "波特率";
            // 
            // m_combo_BPS
            // 
            this.m_combo_BPS.FormattingEnabled = true;
            this.m_combo_BPS.Items.AddRange(new object[] {
            "9600",
            "19200",
            "115200"});
            this.m_combo_BPS.Location = new System.Drawing.Point(121, 55);
            this.m_combo_BPS.Name = "m_combo_BPS";
            this.m_combo_BPS.Size = new System.Drawing.Size(132, 20);
            this.m_combo_BPS.TabIndex = 7;
            this.m_combo_BPS.Text = "9600";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "奇偶校验";
            // 
            // m_combo_CheckOut
            // 
            this.m_combo_CheckOut.FormattingEnabled = true;
            this.m_combo_CheckOut.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.m_combo_CheckOut.Location = new System.Drawing.Point(121, 91);
            this.m_combo_CheckOut.Name = "m_combo_CheckOut";
            this.m_combo_CheckOut.Size = new System.Drawing.Size(132, 20);
            this.m_combo_CheckOut.TabIndex = 9;
            this.m_combo_CheckOut.Text = "None";
            // 
            // FormSetCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 196);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_combo_CheckOut);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_combo_BPS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_combo_Com);
            this.Controls.Add(this.m_button_Cancel);
            this.Controls.Add(this.m_button_OK);
            this.Name = "FormSetCom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "串口配置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_button_OK;
        private System.Windows.Forms.Button m_button_Cancel;
        private System.Windows.Forms.ComboBox m_combo_Com;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox m_combo_BPS;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox m_combo_CheckOut;
    }
}
