namespace D01校准测试
{
    partial class FormCalD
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCalD));
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.m_button_Fine20mAUp = new System.Windows.Forms.Button();
            this.m_button_Fine20mADown = new System.Windows.Forms.Button();
            this.m_button_Coar20mAUp = new System.Windows.Forms.Button();
            this.m_button_Coar20mADown = new System.Windows.Forms.Button();
            this.m_Edit_Out20mA = new System.Windows.Forms.TextBox();
            this.m_groupBox_Range = new System.Windows.Forms.GroupBox();
            this.m_label_Unit = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.m_Edit_PressMax = new System.Windows.Forms.TextBox();
            this.m_Edit_PressMin = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.m_cmb_PressUnit = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.m_button_Sam2 = new System.Windows.Forms.Button();
            this.m_button_Sam1 = new System.Windows.Forms.Button();
            this.m_button_Sam3 = new System.Windows.Forms.Button();
            this.m_button_Sam4 = new System.Windows.Forms.Button();
            this.m_button_Sam5 = new System.Windows.Forms.Button();
            this.m_cmb_SigRange = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_cmb_SamNum = new System.Windows.Forms.ComboBox();
            this.m_button_AutoRange = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.m_label_UnitSam5 = new System.Windows.Forms.Label();
            this.m_label_UnitSam4 = new System.Windows.Forms.Label();
            this.m_label_UnitSam3 = new System.Windows.Forms.Label();
            this.m_label_UnitSam2 = new System.Windows.Forms.Label();
            this.m_label_UnitSam1 = new System.Windows.Forms.Label();
            this.m_Edit_SamAD5 = new System.Windows.Forms.TextBox();
            this.m_Edit_SamAD4 = new System.Windows.Forms.TextBox();
            this.m_Edit_SamAD3 = new System.Windows.Forms.TextBox();
            this.m_Edit_SamAD2 = new System.Windows.Forms.TextBox();
            this.m_Edit_SamAD1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_Edit_Sam1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_Edit_Sam5 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_Edit_Sam4 = new System.Windows.Forms.TextBox();
            this.m_Edit_Sam2 = new System.Windows.Forms.TextBox();
            this.m_Edit_Sam3 = new System.Windows.Forms.TextBox();
            this.m_Edit_DataOut = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.m_cmb_DataFormat = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_button_ChgParam = new System.Windows.Forms.Button();
            this.m_button_Back = new System.Windows.Forms.Button();
            this.m_button_ReadReset = new System.Windows.Forms.Button();
            this.m_button_WriteEEP = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_button_ZeroDrift = new System.Windows.Forms.Button();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.m_button_AutoCalD = new System.Windows.Forms.Button();
            this.m_button_StartDis = new System.Windows.Forms.Button();
            this.信号标定 = new System.Windows.Forms.GroupBox();
            this.m_button_PreCal = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.m_timer_FormCalD = new System.Windows.Forms.Timer(this.components);
            this.m_groupBox_Range.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.信号标定.SuspendLayout();
            this.SuspendLayout();
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 23);
            this.label25.TabIndex = 0;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 23);
            this.label24.TabIndex = 0;
            // 
            // m_button_Fine20mAUp
            // 
            this.m_button_Fine20mAUp.Location = new System.Drawing.Point(0, 0);
            this.m_button_Fine20mAUp.Name = "m_button_Fine20mAUp";
            this.m_button_Fine20mAUp.Size = new System.Drawing.Size(75, 23);
            this.m_button_Fine20mAUp.TabIndex = 0;
            // 
            // m_button_Fine20mADown
            // 
            this.m_button_Fine20mADown.Location = new System.Drawing.Point(0, 0);
            this.m_button_Fine20mADown.Name = "m_button_Fine20mADown";
            this.m_button_Fine20mADown.Size = new System.Drawing.Size(75, 23);
            this.m_button_Fine20mADown.TabIndex = 0;
            // 
            // m_button_Coar20mAUp
            // 
            this.m_button_Coar20mAUp.Location = new System.Drawing.Point(0, 0);
            this.m_button_Coar20mAUp.Name = "m_button_Coar20mAUp";
            this.m_button_Coar20mAUp.Size = new System.Drawing.Size(75, 23);
            this.m_button_Coar20mAUp.TabIndex = 0;
            // 
            // m_button_Coar20mADown
            // 
            this.m_button_Coar20mADown.Location = new System.Drawing.Point(0, 0);
            this.m_button_Coar20mADown.Name = "m_button_Coar20mADown";
            this.m_button_Coar20mADown.Size = new System.Drawing.Size(75, 23);
            this.m_button_Coar20mADown.TabIndex = 0;
            // 
            // m_Edit_Out20mA
            // 
            this.m_Edit_Out20mA.Location = new System.Drawing.Point(42, 22);
            this.m_Edit_Out20mA.Name = "m_Edit_Out20mA";
            this.m_Edit_Out20mA.Size = new System.Drawing.Size(82, 21);
            this.m_Edit_Out20mA.TabIndex = 40;
            this.m_Edit_Out20mA.Text = "13264";
            // 
            // m_groupBox_Range
            // 
            this.m_groupBox_Range.Controls.Add(this.m_label_Unit);
            this.m_groupBox_Range.Controls.Add(this.label14);
            this.m_groupBox_Range.Controls.Add(this.label17);
            this.m_groupBox_Range.Controls.Add(this.m_Edit_PressMax);
            this.m_groupBox_Range.Controls.Add(this.m_Edit_PressMin);
            this.m_groupBox_Range.Controls.Add(this.label11);
            this.m_groupBox_Range.Controls.Add(this.m_cmb_PressUnit);
            this.m_groupBox_Range.Location = new System.Drawing.Point(368, 26);
            this.m_groupBox_Range.Name = "m_groupBox_Range";
            this.m_groupBox_Range.Size = new System.Drawing.Size(334, 106);
            this.m_groupBox_Range.TabIndex = 41;
            this.m_groupBox_Range.TabStop = false;
            this.m_groupBox_Range.Text = "量程设定(-30000≤量程范围≤30000)";
            // 
            // m_label_Unit
            // 
            this.m_label_Unit.AutoSize = true;
            this.m_label_Unit.Location = new System.Drawing.Point(279, 77);
            this.m_label_Unit.Name = "m_label_Unit";
            this.m_label_Unit.Size = new System.Drawing.Size(23, 12);
            this.m_label_Unit.TabIndex = 39;
            this.m_label_Unit.Text = "Mpa";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 74);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 34;
            this.label14.Text = "量  程:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(169, 77);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.TabIndex = 38;
            this.label17.Text = "～";
            // 
            // m_Edit_PressMax
            // 
            this.m_Edit_PressMax.AcceptsReturn = true;
            this.m_Edit_PressMax.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_PressMax.Location = new System.Drawing.Point(192, 71);
            this.m_Edit_PressMax.MaxLength = 6;
            this.m_Edit_PressMax.Name = "m_Edit_PressMax";
            this.m_Edit_PressMax.Size = new System.Drawing.Size(81, 21);
            this.m_Edit_PressMax.TabIndex = 18;
            this.m_Edit_PressMax.TextChanged += new System.EventHandler(this.m_Edit_PressMax_TextChanged);
            // 
            // m_Edit_PressMin
            // 
            this.m_Edit_PressMin.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_PressMin.Location = new System.Drawing.Point(82, 71);
            this.m_Edit_PressMin.MaxLength = 6;
            this.m_Edit_PressMin.Name = "m_Edit_PressMin";
            this.m_Edit_PressMin.Size = new System.Drawing.Size(81, 21);
            this.m_Edit_PressMin.TabIndex = 17;
            this.m_Edit_PressMin.TextChanged += new System.EventHandler(this.m_Edit_PressMin_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 33;
            this.label11.Text = "单  位:";
            // 
            // m_cmb_PressUnit
            // 
            this.m_cmb_PressUnit.FormattingEnabled = true;
            this.m_cmb_PressUnit.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cmb_PressUnit.Items.AddRange(new object[] {
            "m",
            "kPa",
            "MPa",
            "℃",
            "L",
            "bar",
            "psi",
            "Pa"});
            this.m_cmb_PressUnit.Location = new System.Drawing.Point(82, 32);
            this.m_cmb_PressUnit.Name = "m_cmb_PressUnit";
            this.m_cmb_PressUnit.Size = new System.Drawing.Size(81, 20);
            this.m_cmb_PressUnit.TabIndex = 34;
            this.m_cmb_PressUnit.TextChanged += new System.EventHandler(this.m_cmb_PressUnit_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.linkLabel2);
            this.groupBox4.Controls.Add(this.m_button_Sam2);
            this.groupBox4.Controls.Add(this.m_button_Sam1);
            this.groupBox4.Controls.Add(this.m_button_Sam3);
            this.groupBox4.Controls.Add(this.m_button_Sam4);
            this.groupBox4.Controls.Add(this.m_button_Sam5);
            this.groupBox4.Location = new System.Drawing.Point(7, 142);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(333, 264);
            this.groupBox4.TabIndex = 89;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "校准点采样";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(162, 21);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(77, 12);
            this.linkLabel2.TabIndex = 78;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "第二步：采样";
            // 
            // m_button_Sam2
            // 
            this.m_button_Sam2.Location = new System.Drawing.Point(258, 114);
            this.m_button_Sam2.Name = "m_button_Sam2";
            this.m_button_Sam2.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam2.TabIndex = 18;
            this.m_button_Sam2.Text = "采 样";
            this.m_button_Sam2.UseVisualStyleBackColor = true;
            this.m_button_Sam2.Click += new System.EventHandler(this.m_button_Sam2_Click);
            // 
            // m_button_Sam1
            // 
            this.m_button_Sam1.Location = new System.Drawing.Point(258, 79);
            this.m_button_Sam1.Name = "m_button_Sam1";
            this.m_button_Sam1.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam1.TabIndex = 17;
            this.m_button_Sam1.Text = "采 样";
            this.m_button_Sam1.UseVisualStyleBackColor = true;
            this.m_button_Sam1.Click += new System.EventHandler(this.m_button_Sam1_Click);
            // 
            // m_button_Sam3
            // 
            this.m_button_Sam3.Location = new System.Drawing.Point(258, 147);
            this.m_button_Sam3.Name = "m_button_Sam3";
            this.m_button_Sam3.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam3.TabIndex = 29;
            this.m_button_Sam3.Text = "采 样";
            this.m_button_Sam3.UseVisualStyleBackColor = true;
            this.m_button_Sam3.Click += new System.EventHandler(this.m_button_Sam3_Click);
            // 
            // m_button_Sam4
            // 
            this.m_button_Sam4.Location = new System.Drawing.Point(258, 183);
            this.m_button_Sam4.Name = "m_button_Sam4";
            this.m_button_Sam4.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam4.TabIndex = 25;
            this.m_button_Sam4.Text = "采 样";
            this.m_button_Sam4.UseVisualStyleBackColor = true;
            this.m_button_Sam4.Click += new System.EventHandler(this.m_button_Sam4_Click);
            // 
            // m_button_Sam5
            // 
            this.m_button_Sam5.Location = new System.Drawing.Point(258, 219);
            this.m_button_Sam5.Name = "m_button_Sam5";
            this.m_button_Sam5.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam5.TabIndex = 23;
            this.m_button_Sam5.Text = "采 样";
            this.m_button_Sam5.UseVisualStyleBackColor = true;
            this.m_button_Sam5.Click += new System.EventHandler(this.m_button_Sam5_Click);
            // 
            // m_cmb_SigRange
            // 
            this.m_cmb_SigRange.FormattingEnabled = true;
            this.m_cmb_SigRange.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cmb_SigRange.Items.AddRange(new object[] {
            "+/-5mV",
            "+/-7mV",
            "+/-8mV",
            "+/-10mV",
            "+/-13mV",
            "+/-20mV",
            "+/-40mV",
            "+/-80mV",
            "+/-1000mV"});
            this.m_cmb_SigRange.Location = new System.Drawing.Point(82, 23);
            this.m_cmb_SigRange.Name = "m_cmb_SigRange";
            this.m_cmb_SigRange.Size = new System.Drawing.Size(124, 20);
            this.m_cmb_SigRange.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 30;
            this.label9.Text = "信号范围";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 31;
            this.label10.Text = "标定点数";
            // 
            // m_cmb_SamNum
            // 
            this.m_cmb_SamNum.FormattingEnabled = true;
            this.m_cmb_SamNum.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cmb_SamNum.Items.AddRange(new object[] {
            "2",
            "3",
            "5"});
            this.m_cmb_SamNum.Location = new System.Drawing.Point(82, 61);
            this.m_cmb_SamNum.Name = "m_cmb_SamNum";
            this.m_cmb_SamNum.Size = new System.Drawing.Size(124, 20);
            this.m_cmb_SamNum.TabIndex = 32;
            this.m_cmb_SamNum.SelectedIndexChanged += new System.EventHandler(this.m_cmb_SamNum_SelectedIndexChanged);
            // 
            // m_button_AutoRange
            // 
            this.m_button_AutoRange.Location = new System.Drawing.Point(220, 21);
            this.m_button_AutoRange.Name = "m_button_AutoRange";
            this.m_button_AutoRange.Size = new System.Drawing.Size(75, 23);
            this.m_button_AutoRange.TabIndex = 36;
            this.m_button_AutoRange.Text = "自动测算";
            this.m_button_AutoRange.UseVisualStyleBackColor = true;
            this.m_button_AutoRange.Click += new System.EventHandler(this.m_button_AutoRange_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.linkLabel4);
            this.groupBox2.Controls.Add(this.m_label_UnitSam5);
            this.groupBox2.Controls.Add(this.m_label_UnitSam4);
            this.groupBox2.Controls.Add(this.m_label_UnitSam3);
            this.groupBox2.Controls.Add(this.m_label_UnitSam2);
            this.groupBox2.Controls.Add(this.m_label_UnitSam1);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD5);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD4);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD3);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD2);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.m_Edit_Sam1);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.m_Edit_Sam5);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.m_Edit_Sam4);
            this.groupBox2.Controls.Add(this.m_Edit_Sam2);
            this.groupBox2.Controls.Add(this.m_Edit_Sam3);
            this.groupBox2.Location = new System.Drawing.Point(20, 179);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 221);
            this.groupBox2.TabIndex = 88;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "提示：信号采样点依次增大";
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(187, 15);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(29, 12);
            this.linkLabel4.TabIndex = 87;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "AD值";
            // 
            // m_label_UnitSam5
            // 
            this.m_label_UnitSam5.AutoSize = true;
            this.m_label_UnitSam5.Location = new System.Drawing.Point(131, 187);
            this.m_label_UnitSam5.Name = "m_label_UnitSam5";
            this.m_label_UnitSam5.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam5.TabIndex = 86;
            this.m_label_UnitSam5.Text = "MPa";
            // 
            // m_label_UnitSam4
            // 
            this.m_label_UnitSam4.AutoSize = true;
            this.m_label_UnitSam4.Location = new System.Drawing.Point(131, 153);
            this.m_label_UnitSam4.Name = "m_label_UnitSam4";
            this.m_label_UnitSam4.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam4.TabIndex = 85;
            this.m_label_UnitSam4.Text = "MPa";
            // 
            // m_label_UnitSam3
            // 
            this.m_label_UnitSam3.AutoSize = true;
            this.m_label_UnitSam3.Location = new System.Drawing.Point(131, 115);
            this.m_label_UnitSam3.Name = "m_label_UnitSam3";
            this.m_label_UnitSam3.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam3.TabIndex = 84;
            this.m_label_UnitSam3.Text = "MPa";
            // 
            // m_label_UnitSam2
            // 
            this.m_label_UnitSam2.AutoSize = true;
            this.m_label_UnitSam2.Location = new System.Drawing.Point(131, 82);
            this.m_label_UnitSam2.Name = "m_label_UnitSam2";
            this.m_label_UnitSam2.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam2.TabIndex = 83;
            this.m_label_UnitSam2.Text = "MPa";
            // 
            // m_label_UnitSam1
            // 
            this.m_label_UnitSam1.AutoSize = true;
            this.m_label_UnitSam1.Location = new System.Drawing.Point(131, 47);
            this.m_label_UnitSam1.Name = "m_label_UnitSam1";
            this.m_label_UnitSam1.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam1.TabIndex = 82;
            this.m_label_UnitSam1.Text = "MPa";
            // 
            // m_Edit_SamAD5
            // 
            this.m_Edit_SamAD5.Location = new System.Drawing.Point(173, 184);
            this.m_Edit_SamAD5.Name = "m_Edit_SamAD5";
            this.m_Edit_SamAD5.ReadOnly = true;
            this.m_Edit_SamAD5.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD5.TabIndex = 81;
            // 
            // m_Edit_SamAD4
            // 
            this.m_Edit_SamAD4.Location = new System.Drawing.Point(173, 149);
            this.m_Edit_SamAD4.Name = "m_Edit_SamAD4";
            this.m_Edit_SamAD4.ReadOnly = true;
            this.m_Edit_SamAD4.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD4.TabIndex = 80;
            // 
            // m_Edit_SamAD3
            // 
            this.m_Edit_SamAD3.Location = new System.Drawing.Point(173, 112);
            this.m_Edit_SamAD3.Name = "m_Edit_SamAD3";
            this.m_Edit_SamAD3.ReadOnly = true;
            this.m_Edit_SamAD3.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD3.TabIndex = 79;
            // 
            // m_Edit_SamAD2
            // 
            this.m_Edit_SamAD2.Location = new System.Drawing.Point(173, 79);
            this.m_Edit_SamAD2.Name = "m_Edit_SamAD2";
            this.m_Edit_SamAD2.ReadOnly = true;
            this.m_Edit_SamAD2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD2.TabIndex = 78;
            // 
            // m_Edit_SamAD1
            // 
            this.m_Edit_SamAD1.Location = new System.Drawing.Point(173, 44);
            this.m_Edit_SamAD1.Name = "m_Edit_SamAD1";
            this.m_Edit_SamAD1.ReadOnly = true;
            this.m_Edit_SamAD1.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD1.TabIndex = 77;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "采样点2:";
            // 
            // m_Edit_Sam1
            // 
            this.m_Edit_Sam1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam1.Location = new System.Drawing.Point(72, 44);
            this.m_Edit_Sam1.MaxLength = 6;
            this.m_Edit_Sam1.Name = "m_Edit_Sam1";
            this.m_Edit_Sam1.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam1.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 115);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "采样点3:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "采样点1:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "采样点4:";
            // 
            // m_Edit_Sam5
            // 
            this.m_Edit_Sam5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam5.Location = new System.Drawing.Point(72, 180);
            this.m_Edit_Sam5.MaxLength = 6;
            this.m_Edit_Sam5.Name = "m_Edit_Sam5";
            this.m_Edit_Sam5.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam5.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "采样点5:";
            // 
            // m_Edit_Sam4
            // 
            this.m_Edit_Sam4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam4.Location = new System.Drawing.Point(72, 148);
            this.m_Edit_Sam4.MaxLength = 6;
            this.m_Edit_Sam4.Name = "m_Edit_Sam4";
            this.m_Edit_Sam4.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam4.TabIndex = 11;
            // 
            // m_Edit_Sam2
            // 
            this.m_Edit_Sam2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam2.Location = new System.Drawing.Point(72, 79);
            this.m_Edit_Sam2.MaxLength = 6;
            this.m_Edit_Sam2.Name = "m_Edit_Sam2";
            this.m_Edit_Sam2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam2.TabIndex = 9;
            // 
            // m_Edit_Sam3
            // 
            this.m_Edit_Sam3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam3.Location = new System.Drawing.Point(72, 112);
            this.m_Edit_Sam3.MaxLength = 6;
            this.m_Edit_Sam3.Name = "m_Edit_Sam3";
            this.m_Edit_Sam3.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam3.TabIndex = 10;
            // 
            // m_Edit_DataOut
            // 
            this.m_Edit_DataOut.BackColor = System.Drawing.Color.Green;
            this.m_Edit_DataOut.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_Edit_DataOut.ForeColor = System.Drawing.Color.Yellow;
            this.m_Edit_DataOut.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_DataOut.Location = new System.Drawing.Point(438, 354);
            this.m_Edit_DataOut.Name = "m_Edit_DataOut";
            this.m_Edit_DataOut.Size = new System.Drawing.Size(153, 35);
            this.m_Edit_DataOut.TabIndex = 37;
            this.m_Edit_DataOut.Text = "0.0000 Mpa";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 90;
            this.label5.Text = "数据格式";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(373, 368);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 36;
            this.label16.Text = "数字输出:";
            // 
            // m_cmb_DataFormat
            // 
            this.m_cmb_DataFormat.FormattingEnabled = true;
            this.m_cmb_DataFormat.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cmb_DataFormat.Items.AddRange(new object[] {
            "0位小数(XXXXX)",
            "1位小数(XXXX.X)",
            "2位小数(XXX.XX)",
            "3位小数(XX.XXX)",
            "4位小数(X.XXXX)"});
            this.m_cmb_DataFormat.Location = new System.Drawing.Point(82, 100);
            this.m_cmb_DataFormat.Name = "m_cmb_DataFormat";
            this.m_cmb_DataFormat.Size = new System.Drawing.Size(124, 20);
            this.m_cmb_DataFormat.TabIndex = 91;
            this.m_cmb_DataFormat.SelectedIndexChanged += new System.EventHandler(this.m_cmb_DataFormat_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_button_ChgParam);
            this.groupBox1.Controls.Add(this.m_button_Back);
            this.groupBox1.Controls.Add(this.m_button_ReadReset);
            this.groupBox1.Location = new System.Drawing.Point(365, 243);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(337, 83);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "功能操作";
            // 
            // m_button_ChgParam
            // 
            this.m_button_ChgParam.Location = new System.Drawing.Point(22, 24);
            this.m_button_ChgParam.Name = "m_button_ChgParam";
            this.m_button_ChgParam.Size = new System.Drawing.Size(86, 42);
            this.m_button_ChgParam.TabIndex = 33;
            this.m_button_ChgParam.Text = "通信参数";
            this.m_button_ChgParam.UseVisualStyleBackColor = true;
            this.m_button_ChgParam.Click += new System.EventHandler(this.m_button_ChgParam_Click);
            // 
            // m_button_Back
            // 
            this.m_button_Back.Location = new System.Drawing.Point(230, 26);
            this.m_button_Back.Name = "m_button_Back";
            this.m_button_Back.Size = new System.Drawing.Size(86, 39);
            this.m_button_Back.TabIndex = 32;
            this.m_button_Back.Text = "返\u3000回";
            this.m_button_Back.UseVisualStyleBackColor = true;
            this.m_button_Back.Click += new System.EventHandler(this.m_button_Back_Click);
            // 
            // m_button_ReadReset
            // 
            this.m_button_ReadReset.Location = new System.Drawing.Point(128, 26);
            this.m_button_ReadReset.Name = "m_button_ReadReset";
            this.m_button_ReadReset.Size = new System.Drawing.Size(86, 42);
            this.m_button_ReadReset.TabIndex = 31;
            this.m_button_ReadReset.Text = "读出参数";
            this.m_button_ReadReset.UseVisualStyleBackColor = true;
            this.m_button_ReadReset.Click += new System.EventHandler(this.m_button_ReadReset_Click);
            // 
            // m_button_WriteEEP
            // 
            this.m_button_WriteEEP.Location = new System.Drawing.Point(121, 35);
            this.m_button_WriteEEP.Name = "m_button_WriteEEP";
            this.m_button_WriteEEP.Size = new System.Drawing.Size(86, 40);
            this.m_button_WriteEEP.TabIndex = 30;
            this.m_button_WriteEEP.Text = "写入参数";
            this.m_button_WriteEEP.UseVisualStyleBackColor = true;
            this.m_button_WriteEEP.Click += new System.EventHandler(this.m_button_WriteEEP_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_button_ZeroDrift);
            this.groupBox5.Controls.Add(this.linkLabel3);
            this.groupBox5.Controls.Add(this.m_button_AutoCalD);
            this.groupBox5.Controls.Add(this.m_button_WriteEEP);
            this.groupBox5.Location = new System.Drawing.Point(368, 144);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(334, 93);
            this.groupBox5.TabIndex = 92;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "自动校准：将参数配置和采样合并";
            // 
            // m_button_ZeroDrift
            // 
            this.m_button_ZeroDrift.Location = new System.Drawing.Point(227, 36);
            this.m_button_ZeroDrift.Name = "m_button_ZeroDrift";
            this.m_button_ZeroDrift.Size = new System.Drawing.Size(86, 40);
            this.m_button_ZeroDrift.TabIndex = 80;
            this.m_button_ZeroDrift.Text = "零飘调整";
            this.m_button_ZeroDrift.UseVisualStyleBackColor = true;
            this.m_button_ZeroDrift.Click += new System.EventHandler(this.m_button_ZeroDrift_Click);
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(119, 20);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(125, 12);
            this.linkLabel3.TabIndex = 79;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "第三步：写入校准参数";
            // 
            // m_button_AutoCalD
            // 
            this.m_button_AutoCalD.Location = new System.Drawing.Point(19, 35);
            this.m_button_AutoCalD.Name = "m_button_AutoCalD";
            this.m_button_AutoCalD.Size = new System.Drawing.Size(86, 40);
            this.m_button_AutoCalD.TabIndex = 65;
            this.m_button_AutoCalD.Text = "自动校准";
            this.m_button_AutoCalD.UseVisualStyleBackColor = true;
            this.m_button_AutoCalD.Click += new System.EventHandler(this.m_button_AutoCalD_Click);
            // 
            // m_button_StartDis
            // 
            this.m_button_StartDis.Location = new System.Drawing.Point(606, 357);
            this.m_button_StartDis.Name = "m_button_StartDis";
            this.m_button_StartDis.Size = new System.Drawing.Size(96, 30);
            this.m_button_StartDis.TabIndex = 93;
            this.m_button_StartDis.Text = "开始测量";
            this.m_button_StartDis.UseVisualStyleBackColor = true;
            this.m_button_StartDis.Click += new System.EventHandler(this.m_button_StartDis_Click);
            // 
            // 信号标定
            // 
            this.信号标定.Controls.Add(this.m_button_PreCal);
            this.信号标定.Controls.Add(this.linkLabel1);
            this.信号标定.Controls.Add(this.m_button_StartDis);
            this.信号标定.Controls.Add(this.groupBox5);
            this.信号标定.Controls.Add(this.groupBox1);
            this.信号标定.Controls.Add(this.m_cmb_DataFormat);
            this.信号标定.Controls.Add(this.label16);
            this.信号标定.Controls.Add(this.label5);
            this.信号标定.Controls.Add(this.m_Edit_DataOut);
            this.信号标定.Controls.Add(this.groupBox2);
            this.信号标定.Controls.Add(this.m_button_AutoRange);
            this.信号标定.Controls.Add(this.m_cmb_SamNum);
            this.信号标定.Controls.Add(this.label10);
            this.信号标定.Controls.Add(this.label9);
            this.信号标定.Controls.Add(this.m_cmb_SigRange);
            this.信号标定.Controls.Add(this.groupBox4);
            this.信号标定.Controls.Add(this.m_groupBox_Range);
            this.信号标定.Location = new System.Drawing.Point(12, 12);
            this.信号标定.Name = "信号标定";
            this.信号标定.Size = new System.Drawing.Size(712, 419);
            this.信号标定.TabIndex = 8;
            this.信号标定.TabStop = false;
            this.信号标定.Text = "信号标定";
            // 
            // m_button_PreCal
            // 
            this.m_button_PreCal.Location = new System.Drawing.Point(220, 91);
            this.m_button_PreCal.Name = "m_button_PreCal";
            this.m_button_PreCal.Size = new System.Drawing.Size(95, 36);
            this.m_button_PreCal.TabIndex = 95;
            this.m_button_PreCal.Text = "预设定参数";
            this.m_button_PreCal.UseVisualStyleBackColor = true;
            this.m_button_PreCal.Click += new System.EventHandler(this.m_button_PreCal_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(218, 69);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(125, 12);
            this.linkLabel1.TabIndex = 94;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "第一步：写入参数配置";
            // 
            // m_timer_FormCalD
            // 
            this.m_timer_FormCalD.Tick += new System.EventHandler(this.m_timer_FormCalD_Tick);
            // 
            // FormCalD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 442);
            this.Controls.Add(this.信号标定);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCalD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "D01D数字模块校准";
            this.Load += new System.EventHandler(this.FormCalD_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCalD_FormClosed);
            this.m_groupBox_Range.ResumeLayout(false);
            this.m_groupBox_Range.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.信号标定.ResumeLayout(false);
            this.信号标定.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox m_Edit_Out20mA;
        private System.Windows.Forms.Button m_button_Coar20mAUp;
        private System.Windows.Forms.Button m_button_Coar20mADown;
        private System.Windows.Forms.Button m_button_Fine20mAUp;
        private System.Windows.Forms.Button m_button_Fine20mADown;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox m_groupBox_Range;
        private System.Windows.Forms.Label m_label_Unit;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox m_Edit_PressMax;
        private System.Windows.Forms.TextBox m_Edit_PressMin;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox m_cmb_PressUnit;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button m_button_Sam2;
        private System.Windows.Forms.Button m_button_Sam1;
        private System.Windows.Forms.Button m_button_Sam3;
        private System.Windows.Forms.Button m_button_Sam4;
        private System.Windows.Forms.Button m_button_Sam5;
        private System.Windows.Forms.ComboBox m_cmb_SigRange;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox m_cmb_SamNum;
        private System.Windows.Forms.Button m_button_AutoRange;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Label m_label_UnitSam5;
        private System.Windows.Forms.Label m_label_UnitSam4;
        private System.Windows.Forms.Label m_label_UnitSam3;
        private System.Windows.Forms.Label m_label_UnitSam2;
        private System.Windows.Forms.Label m_label_UnitSam1;
        private System.Windows.Forms.TextBox m_Edit_SamAD5;
        private System.Windows.Forms.TextBox m_Edit_SamAD4;
        private System.Windows.Forms.TextBox m_Edit_SamAD3;
        private System.Windows.Forms.TextBox m_Edit_SamAD2;
        private System.Windows.Forms.TextBox m_Edit_SamAD1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_Edit_Sam1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_Edit_Sam5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_Edit_Sam4;
        private System.Windows.Forms.TextBox m_Edit_Sam2;
        private System.Windows.Forms.TextBox m_Edit_Sam3;
        private System.Windows.Forms.TextBox m_Edit_DataOut;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox m_cmb_DataFormat;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button m_button_Back;
        private System.Windows.Forms.Button m_button_ReadReset;
        private System.Windows.Forms.Button m_button_WriteEEP;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button m_button_AutoCalD;
        private System.Windows.Forms.Button m_button_StartDis;
        private System.Windows.Forms.GroupBox 信号标定;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button m_button_PreCal;
        private System.Windows.Forms.Timer m_timer_FormCalD;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Button m_button_ChgParam;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Button m_button_ZeroDrift;
    }
}
