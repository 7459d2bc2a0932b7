namespace D01校准测试
{
    partial class FormHand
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
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.m_checkBox_I = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_Edit_OutI3 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutI5 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutI1 = new System.Windows.Forms.TextBox();
            this.m_Edit_I20 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutI4 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutI2 = new System.Windows.Forms.TextBox();
            this.m_Edit_I4 = new System.Windows.Forms.TextBox();
            this.m_cmb_SamNum = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.m_cmb_SigRange = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_label_UnitSam5 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.m_label_UnitSam4 = new System.Windows.Forms.Label();
            this.m_label_UnitSam3 = new System.Windows.Forms.Label();
            this.m_Edit_Sam1 = new System.Windows.Forms.TextBox();
            this.m_label_UnitSam2 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.m_label_UnitSam1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.m_Edit_Sam5 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.m_Edit_Sam4 = new System.Windows.Forms.TextBox();
            this.m_Edit_Sam2 = new System.Windows.Forms.TextBox();
            this.m_Edit_Sam3 = new System.Windows.Forms.TextBox();
            this.m_label_Unit = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.m_Edit_PressMax = new System.Windows.Forms.TextBox();
            this.m_Edit_PressMin = new System.Windows.Forms.TextBox();
            this.m_cmb_PressUnit = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.m_button_ReadReset = new System.Windows.Forms.Button();
            this.m_button_WriteEEP = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_progressBar_Hand = new System.Windows.Forms.ProgressBar();
            this.m_button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(237, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 42;
            this.label12.Text = "20mA";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(114, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 12);
            this.label11.TabIndex = 41;
            this.label11.Text = "4mA";
            // 
            // m_checkBox_I
            // 
            this.m_checkBox_I.AutoSize = true;
            this.m_checkBox_I.Location = new System.Drawing.Point(20, 30);
            this.m_checkBox_I.Name = "m_checkBox_I";
            this.m_checkBox_I.Size = new System.Drawing.Size(72, 16);
            this.m_checkBox_I.TabIndex = 40;
            this.m_checkBox_I.Text = "允许修改";
            this.m_checkBox_I.UseVisualStyleBackColor = true;
            this.m_checkBox_I.CheckedChanged += new System.EventHandler(this.m_checkBox_I_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(324, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 39;
            this.label10.Text = "mA";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(324, 218);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 38;
            this.label9.Text = "mA";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(200, 218);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 37;
            this.label8.Text = "输出点5:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(200, 184);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 36;
            this.label7.Text = "输出点4:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(200, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 35;
            this.label6.Text = "输出点3:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 34;
            this.label5.Text = "输出点2:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 33;
            this.label4.Text = "输出点1:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(324, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 32;
            this.label3.Text = "mA";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(324, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "mA";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(324, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "mA";
            // 
            // m_Edit_OutI3
            // 
            this.m_Edit_OutI3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI3.Location = new System.Drawing.Point(259, 146);
            this.m_Edit_OutI3.Name = "m_Edit_OutI3";
            this.m_Edit_OutI3.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI3.TabIndex = 29;
            this.m_Edit_OutI3.Text = "12";
            // 
            // m_Edit_OutI5
            // 
            this.m_Edit_OutI5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI5.Location = new System.Drawing.Point(259, 215);
            this.m_Edit_OutI5.Name = "m_Edit_OutI5";
            this.m_Edit_OutI5.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI5.TabIndex = 28;
            this.m_Edit_OutI5.Text = "20";
            // 
            // m_Edit_OutI1
            // 
            this.m_Edit_OutI1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI1.Location = new System.Drawing.Point(257, 75);
            this.m_Edit_OutI1.Name = "m_Edit_OutI1";
            this.m_Edit_OutI1.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI1.TabIndex = 27;
            this.m_Edit_OutI1.Text = "4";
            // 
            // m_Edit_I20
            // 
            this.m_Edit_I20.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_I20.Location = new System.Drawing.Point(282, 28);
            this.m_Edit_I20.Name = "m_Edit_I20";
            this.m_Edit_I20.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_I20.TabIndex = 26;
            this.m_Edit_I20.Text = "4532";
            // 
            // m_Edit_OutI4
            // 
            this.m_Edit_OutI4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI4.Location = new System.Drawing.Point(259, 181);
            this.m_Edit_OutI4.Name = "m_Edit_OutI4";
            this.m_Edit_OutI4.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI4.TabIndex = 25;
            this.m_Edit_OutI4.Text = "16";
            // 
            // m_Edit_OutI2
            // 
            this.m_Edit_OutI2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_OutI2.Location = new System.Drawing.Point(259, 110);
            this.m_Edit_OutI2.Name = "m_Edit_OutI2";
            this.m_Edit_OutI2.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_OutI2.TabIndex = 24;
            this.m_Edit_OutI2.Text = "8";
            // 
            // m_Edit_I4
            // 
            this.m_Edit_I4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_I4.Location = new System.Drawing.Point(154, 28);
            this.m_Edit_I4.Name = "m_Edit_I4";
            this.m_Edit_I4.Size = new System.Drawing.Size(59, 21);
            this.m_Edit_I4.TabIndex = 23;
            this.m_Edit_I4.Text = "50";
            // 
            // m_cmb_SamNum
            // 
            this.m_cmb_SamNum.FormattingEnabled = true;
            this.m_cmb_SamNum.Items.AddRange(new object[] {
            "2",
            "3",
            "5"});
            this.m_cmb_SamNum.Location = new System.Drawing.Point(251, 89);
            this.m_cmb_SamNum.Name = "m_cmb_SamNum";
            this.m_cmb_SamNum.Size = new System.Drawing.Size(72, 20);
            this.m_cmb_SamNum.TabIndex = 48;
            this.m_cmb_SamNum.SelectedIndexChanged += new System.EventHandler(this.m_cmb_SamNum_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(188, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 47;
            this.label13.Text = "标定点数";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(14, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 46;
            this.label14.Text = "信号范围";
            // 
            // m_cmb_SigRange
            // 
            this.m_cmb_SigRange.FormattingEnabled = true;
            this.m_cmb_SigRange.Items.AddRange(new object[] {
            "+/-5mV",
            "+/-7mV",
            "+/-8mV",
            "+/-10mV",
            "+/-13mV",
            "+/-20mV",
            "+/-40mV",
            "+/-80mV"});
            this.m_cmb_SigRange.Location = new System.Drawing.Point(73, 89);
            this.m_cmb_SigRange.Name = "m_cmb_SigRange";
            this.m_cmb_SigRange.Size = new System.Drawing.Size(100, 20);
            this.m_cmb_SigRange.TabIndex = 45;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_label_UnitSam5);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.m_label_UnitSam4);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.m_label_UnitSam3);
            this.groupBox1.Controls.Add(this.m_Edit_Sam1);
            this.groupBox1.Controls.Add(this.m_label_UnitSam2);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.m_label_UnitSam1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.m_checkBox_I);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.m_Edit_Sam5);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.m_Edit_Sam4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.m_Edit_Sam2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.m_Edit_Sam3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_Edit_OutI3);
            this.groupBox1.Controls.Add(this.m_Edit_OutI5);
            this.groupBox1.Controls.Add(this.m_Edit_OutI1);
            this.groupBox1.Controls.Add(this.m_Edit_I20);
            this.groupBox1.Controls.Add(this.m_Edit_OutI4);
            this.groupBox1.Controls.Add(this.m_Edit_OutI2);
            this.groupBox1.Controls.Add(this.m_Edit_I4);
            this.groupBox1.Location = new System.Drawing.Point(12, 133);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 259);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "采样点设置（信号采样点依次增大）";
            // 
            // m_label_UnitSam5
            // 
            this.m_label_UnitSam5.AutoSize = true;
            this.m_label_UnitSam5.Location = new System.Drawing.Point(132, 219);
            this.m_label_UnitSam5.Name = "m_label_UnitSam5";
            this.m_label_UnitSam5.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam5.TabIndex = 57;
            this.m_label_UnitSam5.Text = "MPa";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(17, 113);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 51;
            this.label15.Text = "线性点1:";
            // 
            // m_label_UnitSam4
            // 
            this.m_label_UnitSam4.AutoSize = true;
            this.m_label_UnitSam4.Location = new System.Drawing.Point(132, 185);
            this.m_label_UnitSam4.Name = "m_label_UnitSam4";
            this.m_label_UnitSam4.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam4.TabIndex = 56;
            this.m_label_UnitSam4.Text = "MPa";
            // 
            // m_label_UnitSam3
            // 
            this.m_label_UnitSam3.AutoSize = true;
            this.m_label_UnitSam3.Location = new System.Drawing.Point(132, 150);
            this.m_label_UnitSam3.Name = "m_label_UnitSam3";
            this.m_label_UnitSam3.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam3.TabIndex = 55;
            this.m_label_UnitSam3.Text = "MPa";
            // 
            // m_Edit_Sam1
            // 
            this.m_Edit_Sam1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam1.Location = new System.Drawing.Point(73, 75);
            this.m_Edit_Sam1.Name = "m_Edit_Sam1";
            this.m_Edit_Sam1.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam1.TabIndex = 59;
            // 
            // m_label_UnitSam2
            // 
            this.m_label_UnitSam2.AutoSize = true;
            this.m_label_UnitSam2.Location = new System.Drawing.Point(132, 114);
            this.m_label_UnitSam2.Name = "m_label_UnitSam2";
            this.m_label_UnitSam2.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam2.TabIndex = 54;
            this.m_label_UnitSam2.Text = "MPa";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 149);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 54;
            this.label16.Text = "线性点2:";
            // 
            // m_label_UnitSam1
            // 
            this.m_label_UnitSam1.AutoSize = true;
            this.m_label_UnitSam1.Location = new System.Drawing.Point(132, 78);
            this.m_label_UnitSam1.Name = "m_label_UnitSam1";
            this.m_label_UnitSam1.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam1.TabIndex = 53;
            this.m_label_UnitSam1.Text = "MPa";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(17, 78);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 12);
            this.label17.TabIndex = 50;
            this.label17.Text = "零\u3000点:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 184);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 53;
            this.label18.Text = "线性点3:";
            // 
            // m_Edit_Sam5
            // 
            this.m_Edit_Sam5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam5.Location = new System.Drawing.Point(73, 215);
            this.m_Edit_Sam5.Name = "m_Edit_Sam5";
            this.m_Edit_Sam5.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam5.TabIndex = 58;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(17, 218);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 12);
            this.label19.TabIndex = 52;
            this.label19.Text = "满\u3000点:";
            // 
            // m_Edit_Sam4
            // 
            this.m_Edit_Sam4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam4.Location = new System.Drawing.Point(73, 181);
            this.m_Edit_Sam4.Name = "m_Edit_Sam4";
            this.m_Edit_Sam4.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam4.TabIndex = 57;
            // 
            // m_Edit_Sam2
            // 
            this.m_Edit_Sam2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam2.Location = new System.Drawing.Point(73, 110);
            this.m_Edit_Sam2.Name = "m_Edit_Sam2";
            this.m_Edit_Sam2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam2.TabIndex = 55;
            // 
            // m_Edit_Sam3
            // 
            this.m_Edit_Sam3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam3.Location = new System.Drawing.Point(73, 146);
            this.m_Edit_Sam3.Name = "m_Edit_Sam3";
            this.m_Edit_Sam3.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam3.TabIndex = 56;
            // 
            // m_label_Unit
            // 
            this.m_label_Unit.AutoSize = true;
            this.m_label_Unit.Location = new System.Drawing.Point(280, 55);
            this.m_label_Unit.Name = "m_label_Unit";
            this.m_label_Unit.Size = new System.Drawing.Size(23, 12);
            this.m_label_Unit.TabIndex = 39;
            this.m_label_Unit.Text = "MPa";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(170, 55);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 38;
            this.label20.Text = "～";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(14, 55);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 12);
            this.label21.TabIndex = 34;
            this.label21.Text = "量\u3000程:";
            // 
            // m_Edit_PressMax
            // 
            this.m_Edit_PressMax.AcceptsReturn = true;
            this.m_Edit_PressMax.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_PressMax.Location = new System.Drawing.Point(193, 52);
            this.m_Edit_PressMax.Name = "m_Edit_PressMax";
            this.m_Edit_PressMax.Size = new System.Drawing.Size(81, 21);
            this.m_Edit_PressMax.TabIndex = 18;
            // 
            // m_Edit_PressMin
            // 
            this.m_Edit_PressMin.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_PressMin.Location = new System.Drawing.Point(73, 52);
            this.m_Edit_PressMin.Name = "m_Edit_PressMin";
            this.m_Edit_PressMin.Size = new System.Drawing.Size(81, 21);
            this.m_Edit_PressMin.TabIndex = 17;
            // 
            // m_cmb_PressUnit
            // 
            this.m_cmb_PressUnit.FormattingEnabled = true;
            this.m_cmb_PressUnit.Items.AddRange(new object[] {
            "MPa",
            "KPa",
            "Pa",
            "bar",
            "kg/cm2",
            "kg/m2",
            "mmHg",
            "cmHg",
            "mHg"});
            this.m_cmb_PressUnit.Location = new System.Drawing.Point(74, 20);
            this.m_cmb_PressUnit.Name = "m_cmb_PressUnit";
            this.m_cmb_PressUnit.Size = new System.Drawing.Size(81, 20);
            this.m_cmb_PressUnit.TabIndex = 34;
            this.m_cmb_PressUnit.TextChanged += new System.EventHandler(this.m_cmb_PressUnit_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 12);
            this.label22.TabIndex = 33;
            this.label22.Text = "单  位:";
            // 
            // m_button_ReadReset
            // 
            this.m_button_ReadReset.Location = new System.Drawing.Point(23, 402);
            this.m_button_ReadReset.Name = "m_button_ReadReset";
            this.m_button_ReadReset.Size = new System.Drawing.Size(103, 42);
            this.m_button_ReadReset.TabIndex = 52;
            this.m_button_ReadReset.Text = "读出参数";
            this.m_button_ReadReset.UseVisualStyleBackColor = true;
            this.m_button_ReadReset.Click += new System.EventHandler(this.m_button_ReadReset_Click);
            // 
            // m_button_WriteEEP
            // 
            this.m_button_WriteEEP.Location = new System.Drawing.Point(146, 402);
            this.m_button_WriteEEP.Name = "m_button_WriteEEP";
            this.m_button_WriteEEP.Size = new System.Drawing.Size(93, 44);
            this.m_button_WriteEEP.TabIndex = 51;
            this.m_button_WriteEEP.Text = "写入参数";
            this.m_button_WriteEEP.UseVisualStyleBackColor = true;
            this.m_button_WriteEEP.Click += new System.EventHandler(this.m_button_WriteEEP_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_label_Unit);
            this.groupBox2.Controls.Add(this.m_Edit_PressMax);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.m_Edit_PressMin);
            this.groupBox2.Controls.Add(this.m_cmb_SamNum);
            this.groupBox2.Controls.Add(this.m_cmb_PressUnit);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.m_cmb_SigRange);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(357, 117);
            this.groupBox2.TabIndex = 53;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "参数设定";
            // 
            // m_progressBar_Hand
            // 
            this.m_progressBar_Hand.Location = new System.Drawing.Point(2, 452);
            this.m_progressBar_Hand.Name = "m_progressBar_Hand";
            this.m_progressBar_Hand.Size = new System.Drawing.Size(383, 23);
            this.m_progressBar_Hand.TabIndex = 55;
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_button_Cancel.Image = global::D01校准测试.Properties.Resources.Cancel;
            this.m_button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_button_Cancel.Location = new System.Drawing.Point(262, 402);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(90, 44);
            this.m_button_Cancel.TabIndex = 54;
            this.m_button_Cancel.Text = "取消";
            this.m_button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_Cancel.UseVisualStyleBackColor = true;
            this.m_button_Cancel.Click += new System.EventHandler(this.m_button_Cancel_Click);
            // 
            // FormHand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 478);
            this.Controls.Add(this.m_progressBar_Hand);
            this.Controls.Add(this.m_button_Cancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_button_ReadReset);
            this.Controls.Add(this.m_button_WriteEEP);
            this.Name = "FormHand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "D01H";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox m_checkBox_I;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox m_Edit_OutI3;
        public System.Windows.Forms.TextBox m_Edit_OutI5;
        public System.Windows.Forms.TextBox m_Edit_OutI1;
        private System.Windows.Forms.TextBox m_Edit_I20;
        public System.Windows.Forms.TextBox m_Edit_OutI4;
        public System.Windows.Forms.TextBox m_Edit_OutI2;
        private System.Windows.Forms.TextBox m_Edit_I4;
        private System.Windows.Forms.ComboBox m_cmb_SamNum;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox m_cmb_SigRange;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox m_Edit_Sam1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox m_Edit_Sam5;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox m_Edit_Sam4;
        private System.Windows.Forms.TextBox m_Edit_Sam2;
        private System.Windows.Forms.TextBox m_Edit_Sam3;
        private System.Windows.Forms.Label m_label_Unit;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox m_Edit_PressMax;
        private System.Windows.Forms.TextBox m_Edit_PressMin;
        private System.Windows.Forms.ComboBox m_cmb_PressUnit;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button m_button_ReadReset;
        private System.Windows.Forms.Button m_button_WriteEEP;
        private System.Windows.Forms.Label m_label_UnitSam5;
        private System.Windows.Forms.Label m_label_UnitSam4;
        private System.Windows.Forms.Label m_label_UnitSam3;
        private System.Windows.Forms.Label m_label_UnitSam2;
        private System.Windows.Forms.Label m_label_UnitSam1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button m_button_Cancel;
        private System.Windows.Forms.ProgressBar m_progressBar_Hand;
    }
}
