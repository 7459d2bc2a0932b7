namespace D01校准测试
{
    partial class FormAdjustI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_Edit_OutI2 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutI4 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutI1 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutI5 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutI3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_button_Cancel = new System.Windows.Forms.Button();
            this.m_button_OK = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.m_Edit_I4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_Edit_I20 = new System.Windows.Forms.TextBox();
            this.m_checkBox_I = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_Edit_OutI2
            // 
            this.m_Edit_OutI2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI2.Location = new System.Drawing.Point(211, 56);
            this.m_Edit_OutI2.Name = "m_Edit_OutI2";
            this.m_Edit_OutI2.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI2.TabIndex = 1;
            this.m_Edit_OutI2.Text = "8";
            // 
            // m_Edit_OutI4
            // 
            this.m_Edit_OutI4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI4.Location = new System.Drawing.Point(66, 89);
            this.m_Edit_OutI4.Name = "m_Edit_OutI4";
            this.m_Edit_OutI4.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI4.TabIndex = 2;
            this.m_Edit_OutI4.Text = "16";
            // 
            // m_Edit_OutI1
            // 
            this.m_Edit_OutI1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI1.Location = new System.Drawing.Point(66, 56);
            this.m_Edit_OutI1.Name = "m_Edit_OutI1";
            this.m_Edit_OutI1.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI1.TabIndex = 5;
            this.m_Edit_OutI1.Text = "4";
            // 
            // m_Edit_OutI5
            // 
            this.m_Edit_OutI5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI5.Location = new System.Drawing.Point(211, 89);
            this.m_Edit_OutI5.Name = "m_Edit_OutI5";
            this.m_Edit_OutI5.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI5.TabIndex = 6;
            this.m_Edit_OutI5.Text = "20";
            // 
            // m_Edit_OutI3
            // 
            this.m_Edit_OutI3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI3.Location = new System.Drawing.Point(352, 56);
            this.m_Edit_OutI3.Name = "m_Edit_OutI3";
            this.m_Edit_OutI3.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI3.TabIndex = 7;
            this.m_Edit_OutI3.Text = "12";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(129, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "mA";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(276, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "mA";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(417, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "mA";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "输出点1:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(152, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "输出点2:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(299, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "输出点3:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "输出点4:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(152, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "输出点5:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(276, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "mA";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(129, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "mA";
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_button_Cancel.Image = global::D01校准测试.Properties.Resources.Cancel;
            this.m_button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_button_Cancel.Location = new System.Drawing.Point(238, 136);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(90, 33);
            this.m_button_Cancel.TabIndex = 22;
            this.m_button_Cancel.Text = "取消";
            this.m_button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_Cancel.UseVisualStyleBackColor = true;
            // 
            // m_button_OK
            // 
            this.m_button_OK.Image = global::D01校准测试.Properties.Resources.OK;
            this.m_button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_button_OK.Location = new System.Drawing.Point(115, 136);
            this.m_button_OK.Name = "m_button_OK";
            this.m_button_OK.Size = new System.Drawing.Size(90, 33);
            this.m_button_OK.TabIndex = 21;
            this.m_button_OK.Text = "确定";
            this.m_button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_OK.UseVisualStyleBackColor = true;
            this.m_button_OK.Click += new System.EventHandler(this.m_button_OK_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(28, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 12);
            this.label11.TabIndex = 19;
            this.label11.Text = "4mA";
            // 
            // m_Edit_I4
            // 
            this.m_Edit_I4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_I4.Location = new System.Drawing.Point(66, 12);
            this.m_Edit_I4.Name = "m_Edit_I4";
            this.m_Edit_I4.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_I4.TabIndex = 0;
            this.m_Edit_I4.Text = "200";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(166, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 20;
            this.label12.Text = "20mA";
            // 
            // m_Edit_I20
            // 
            this.m_Edit_I20.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_I20.Location = new System.Drawing.Point(211, 12);
            this.m_Edit_I20.Name = "m_Edit_I20";
            this.m_Edit_I20.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_I20.TabIndex = 4;
            this.m_Edit_I20.Text = "4900";
            // 
            // m_checkBox_I
            // 
            this.m_checkBox_I.AutoSize = true;
            this.m_checkBox_I.Location = new System.Drawing.Point(301, 14);
            this.m_checkBox_I.Name = "m_checkBox_I";
            this.m_checkBox_I.Size = new System.Drawing.Size(72, 16);
            this.m_checkBox_I.TabIndex = 18;
            this.m_checkBox_I.Text = "允许修改";
            this.m_checkBox_I.UseVisualStyleBackColor = true;
            this.m_checkBox_I.CheckedChanged += new System.EventHandler(this.m_checkBox_I_CheckedChanged);
            // 
            // FormAdjustI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 181);
            this.Controls.Add(this.m_button_Cancel);
            this.Controls.Add(this.m_button_OK);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.m_checkBox_I);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_Edit_OutI3);
            this.Controls.Add(this.m_Edit_OutI5);
            this.Controls.Add(this.m_Edit_OutI1);
            this.Controls.Add(this.m_Edit_I20);
            this.Controls.Add(this.m_Edit_OutI4);
            this.Controls.Add(this.m_Edit_OutI2);
            this.Controls.Add(this.m_Edit_I4);
            this.Name = "FormAdjustI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "电流参数调节";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button m_button_OK;
        private System.Windows.Forms.Button m_button_Cancel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox m_Edit_I4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox m_Edit_I20;
        private System.Windows.Forms.CheckBox m_checkBox_I;
    }
}
