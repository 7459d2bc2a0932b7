namespace D01校准测试
{
    partial class FormCalA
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCalA));
            this.信号标定 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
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
            this.m_button_Sam2 = new System.Windows.Forms.Button();
            this.m_button_Sam1 = new System.Windows.Forms.Button();
            this.m_button_Sam3 = new System.Windows.Forms.Button();
            this.m_button_Sam4 = new System.Windows.Forms.Button();
            this.m_button_Sam5 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_button_AdjustI = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_Edit_OutA5 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutA4 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutA1 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutA2 = new System.Windows.Forms.TextBox();
            this.m_Edit_OutA3 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_button_AutoCal = new System.Windows.Forms.Button();
            this.m_button_WriteEEP = new System.Windows.Forms.Button();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.m_button_PreCal = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_button_Back = new System.Windows.Forms.Button();
            this.m_button_ReadReset = new System.Windows.Forms.Button();
            this.m_button_AutoRange = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_label_Unit = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.m_Edit_PressMax = new System.Windows.Forms.TextBox();
            this.m_Edit_PressMin = new System.Windows.Forms.TextBox();
            this.m_cmb_PressUnit = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.m_cmb_SamNum = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_cmb_SigRange = new System.Windows.Forms.ComboBox();
            this.m_timer_D01A = new System.Windows.Forms.Timer(this.components);
            this.信号标定.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // 信号标定
            // 
            this.信号标定.Controls.Add(this.groupBox6);
            this.信号标定.Controls.Add(this.groupBox5);
            this.信号标定.Controls.Add(this.linkLabel1);
            this.信号标定.Controls.Add(this.m_button_PreCal);
            this.信号标定.Controls.Add(this.groupBox1);
            this.信号标定.Controls.Add(this.m_button_AutoRange);
            this.信号标定.Controls.Add(this.groupBox3);
            this.信号标定.Controls.Add(this.m_cmb_SamNum);
            this.信号标定.Controls.Add(this.label10);
            this.信号标定.Controls.Add(this.label9);
            this.信号标定.Controls.Add(this.m_cmb_SigRange);
            this.信号标定.Location = new System.Drawing.Point(12, 12);
            this.信号标定.Name = "信号标定";
            this.信号标定.Size = new System.Drawing.Size(783, 381);
            this.信号标定.TabIndex = 38;
            this.信号标定.TabStop = false;
            this.信号标定.Text = "信号标定";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.linkLabel2);
            this.groupBox6.Controls.Add(this.groupBox4);
            this.groupBox6.Controls.Add(this.m_button_Sam2);
            this.groupBox6.Controls.Add(this.m_button_Sam1);
            this.groupBox6.Controls.Add(this.m_button_Sam3);
            this.groupBox6.Controls.Add(this.m_button_Sam4);
            this.groupBox6.Controls.Add(this.m_button_Sam5);
            this.groupBox6.Controls.Add(this.groupBox2);
            this.groupBox6.Location = new System.Drawing.Point(4, 125);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(432, 255);
            this.groupBox6.TabIndex = 78;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "校准点采样";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(230, 21);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(77, 12);
            this.linkLabel2.TabIndex = 75;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "第二步：采样";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.linkLabel4);
            this.groupBox4.Controls.Add(this.m_label_UnitSam5);
            this.groupBox4.Controls.Add(this.m_label_UnitSam4);
            this.groupBox4.Controls.Add(this.m_label_UnitSam3);
            this.groupBox4.Controls.Add(this.m_label_UnitSam2);
            this.groupBox4.Controls.Add(this.m_label_UnitSam1);
            this.groupBox4.Controls.Add(this.m_Edit_SamAD5);
            this.groupBox4.Controls.Add(this.m_Edit_SamAD4);
            this.groupBox4.Controls.Add(this.m_Edit_SamAD3);
            this.groupBox4.Controls.Add(this.m_Edit_SamAD2);
            this.groupBox4.Controls.Add(this.m_Edit_SamAD1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.m_Edit_Sam1);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.m_Edit_Sam5);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.m_Edit_Sam4);
            this.groupBox4.Controls.Add(this.m_Edit_Sam2);
            this.groupBox4.Controls.Add(this.m_Edit_Sam3);
            this.groupBox4.Location = new System.Drawing.Point(8, 20);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(216, 222);
            this.groupBox4.TabIndex = 72;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "提示：信号采样点依次增大";
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(165, 18);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(29, 12);
            this.linkLabel4.TabIndex = 76;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "AD值";
            // 
            // m_label_UnitSam5
            // 
            this.m_label_UnitSam5.AutoSize = true;
            this.m_label_UnitSam5.Location = new System.Drawing.Point(122, 190);
            this.m_label_UnitSam5.Name = "m_label_UnitSam5";
            this.m_label_UnitSam5.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam5.TabIndex = 26;
            this.m_label_UnitSam5.Text = "MPa";
            // 
            // m_label_UnitSam4
            // 
            this.m_label_UnitSam4.AutoSize = true;
            this.m_label_UnitSam4.Location = new System.Drawing.Point(122, 156);
            this.m_label_UnitSam4.Name = "m_label_UnitSam4";
            this.m_label_UnitSam4.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam4.TabIndex = 25;
            this.m_label_UnitSam4.Text = "MPa";
            // 
            // m_label_UnitSam3
            // 
            this.m_label_UnitSam3.AutoSize = true;
            this.m_label_UnitSam3.Location = new System.Drawing.Point(122, 121);
            this.m_label_UnitSam3.Name = "m_label_UnitSam3";
            this.m_label_UnitSam3.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam3.TabIndex = 24;
            this.m_label_UnitSam3.Text = "MPa";
            // 
            // m_label_UnitSam2
            // 
            this.m_label_UnitSam2.AutoSize = true;
            this.m_label_UnitSam2.Location = new System.Drawing.Point(122, 85);
            this.m_label_UnitSam2.Name = "m_label_UnitSam2";
            this.m_label_UnitSam2.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam2.TabIndex = 23;
            this.m_label_UnitSam2.Text = "MPa";
            // 
            // m_label_UnitSam1
            // 
            this.m_label_UnitSam1.AutoSize = true;
            this.m_label_UnitSam1.Location = new System.Drawing.Point(122, 50);
            this.m_label_UnitSam1.Name = "m_label_UnitSam1";
            this.m_label_UnitSam1.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam1.TabIndex = 22;
            this.m_label_UnitSam1.Text = "MPa";
            // 
            // m_Edit_SamAD5
            // 
            this.m_Edit_SamAD5.Location = new System.Drawing.Point(151, 187);
            this.m_Edit_SamAD5.Name = "m_Edit_SamAD5";
            this.m_Edit_SamAD5.ReadOnly = true;
            this.m_Edit_SamAD5.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD5.TabIndex = 21;
            // 
            // m_Edit_SamAD4
            // 
            this.m_Edit_SamAD4.Location = new System.Drawing.Point(151, 152);
            this.m_Edit_SamAD4.Name = "m_Edit_SamAD4";
            this.m_Edit_SamAD4.ReadOnly = true;
            this.m_Edit_SamAD4.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD4.TabIndex = 20;
            // 
            // m_Edit_SamAD3
            // 
            this.m_Edit_SamAD3.Location = new System.Drawing.Point(151, 115);
            this.m_Edit_SamAD3.Name = "m_Edit_SamAD3";
            this.m_Edit_SamAD3.ReadOnly = true;
            this.m_Edit_SamAD3.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD3.TabIndex = 19;
            // 
            // m_Edit_SamAD2
            // 
            this.m_Edit_SamAD2.Location = new System.Drawing.Point(151, 82);
            this.m_Edit_SamAD2.Name = "m_Edit_SamAD2";
            this.m_Edit_SamAD2.ReadOnly = true;
            this.m_Edit_SamAD2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD2.TabIndex = 18;
            // 
            // m_Edit_SamAD1
            // 
            this.m_Edit_SamAD1.Location = new System.Drawing.Point(151, 47);
            this.m_Edit_SamAD1.Name = "m_Edit_SamAD1";
            this.m_Edit_SamAD1.ReadOnly = true;
            this.m_Edit_SamAD1.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD1.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "采样点2:";
            // 
            // m_Edit_Sam1
            // 
            this.m_Edit_Sam1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam1.Location = new System.Drawing.Point(65, 47);
            this.m_Edit_Sam1.Name = "m_Edit_Sam1";
            this.m_Edit_Sam1.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam1.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "采样点3:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "采样点1:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "采样点4:";
            // 
            // m_Edit_Sam5
            // 
            this.m_Edit_Sam5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam5.Location = new System.Drawing.Point(65, 187);
            this.m_Edit_Sam5.Name = "m_Edit_Sam5";
            this.m_Edit_Sam5.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam5.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "采样点5:";
            // 
            // m_Edit_Sam4
            // 
            this.m_Edit_Sam4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam4.Location = new System.Drawing.Point(65, 153);
            this.m_Edit_Sam4.Name = "m_Edit_Sam4";
            this.m_Edit_Sam4.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam4.TabIndex = 11;
            // 
            // m_Edit_Sam2
            // 
            this.m_Edit_Sam2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam2.Location = new System.Drawing.Point(65, 82);
            this.m_Edit_Sam2.Name = "m_Edit_Sam2";
            this.m_Edit_Sam2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam2.TabIndex = 9;
            // 
            // m_Edit_Sam3
            // 
            this.m_Edit_Sam3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam3.Location = new System.Drawing.Point(65, 118);
            this.m_Edit_Sam3.Name = "m_Edit_Sam3";
            this.m_Edit_Sam3.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam3.TabIndex = 10;
            // 
            // m_button_Sam2
            // 
            this.m_button_Sam2.Location = new System.Drawing.Point(237, 102);
            this.m_button_Sam2.Name = "m_button_Sam2";
            this.m_button_Sam2.Size = new System.Drawing.Size(75, 23);
            this.m_button_Sam2.TabIndex = 59;
            this.m_button_Sam2.Text = "采 样";
            this.m_button_Sam2.UseVisualStyleBackColor = true;
            this.m_button_Sam2.Click += new System.EventHandler(this.m_button_Sam2_Click);
            // 
            // m_button_Sam1
            // 
            this.m_button_Sam1.Location = new System.Drawing.Point(237, 67);
            this.m_button_Sam1.Name = "m_button_Sam1";
            this.m_button_Sam1.Size = new System.Drawing.Size(75, 23);
            this.m_button_Sam1.TabIndex = 58;
            this.m_button_Sam1.Text = "采 样";
            this.m_button_Sam1.UseVisualStyleBackColor = true;
            this.m_button_Sam1.Click += new System.EventHandler(this.m_button_Sam1_Click);
            // 
            // m_button_Sam3
            // 
            this.m_button_Sam3.Location = new System.Drawing.Point(237, 136);
            this.m_button_Sam3.Name = "m_button_Sam3";
            this.m_button_Sam3.Size = new System.Drawing.Size(75, 23);
            this.m_button_Sam3.TabIndex = 62;
            this.m_button_Sam3.Text = "采 样";
            this.m_button_Sam3.UseVisualStyleBackColor = true;
            this.m_button_Sam3.Click += new System.EventHandler(this.m_button_Sam3_Click);
            // 
            // m_button_Sam4
            // 
            this.m_button_Sam4.Location = new System.Drawing.Point(235, 173);
            this.m_button_Sam4.Name = "m_button_Sam4";
            this.m_button_Sam4.Size = new System.Drawing.Size(75, 23);
            this.m_button_Sam4.TabIndex = 61;
            this.m_button_Sam4.Text = "采 样";
            this.m_button_Sam4.UseVisualStyleBackColor = true;
            this.m_button_Sam4.Click += new System.EventHandler(this.m_button_Sam4_Click);
            // 
            // m_button_Sam5
            // 
            this.m_button_Sam5.Location = new System.Drawing.Point(235, 205);
            this.m_button_Sam5.Name = "m_button_Sam5";
            this.m_button_Sam5.Size = new System.Drawing.Size(75, 23);
            this.m_button_Sam5.TabIndex = 60;
            this.m_button_Sam5.Text = "采 样";
            this.m_button_Sam5.UseVisualStyleBackColor = true;
            this.m_button_Sam5.Click += new System.EventHandler(this.m_button_Sam5_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_button_AdjustI);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.m_Edit_OutA5);
            this.groupBox2.Controls.Add(this.m_Edit_OutA4);
            this.groupBox2.Controls.Add(this.m_Edit_OutA1);
            this.groupBox2.Controls.Add(this.m_Edit_OutA2);
            this.groupBox2.Controls.Add(this.m_Edit_OutA3);
            this.groupBox2.Location = new System.Drawing.Point(318, 21);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(99, 221);
            this.groupBox2.TabIndex = 63;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "电流输出";
            // 
            // m_button_AdjustI
            // 
            this.m_button_AdjustI.Location = new System.Drawing.Point(12, 17);
            this.m_button_AdjustI.Name = "m_button_AdjustI";
            this.m_button_AdjustI.Size = new System.Drawing.Size(81, 23);
            this.m_button_AdjustI.TabIndex = 74;
            this.m_button_AdjustI.Text = "电流值调节";
            this.m_button_AdjustI.UseVisualStyleBackColor = true;
            this.m_button_AdjustI.Click += new System.EventHandler(this.m_button_AdjustI_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(68, 189);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 73;
            this.label13.Text = "mA";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(68, 157);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 73;
            this.label12.Text = "mA";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(68, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 73;
            this.label7.Text = "mA";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(68, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 73;
            this.label6.Text = "mA";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(68, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "mA";
            // 
            // m_Edit_OutA5
            // 
            this.m_Edit_OutA5.Location = new System.Drawing.Point(12, 186);
            this.m_Edit_OutA5.Name = "m_Edit_OutA5";
            this.m_Edit_OutA5.ReadOnly = true;
            this.m_Edit_OutA5.Size = new System.Drawing.Size(51, 21);
            this.m_Edit_OutA5.TabIndex = 71;
            this.m_Edit_OutA5.Text = "20";
            // 
            // m_Edit_OutA4
            // 
            this.m_Edit_OutA4.Location = new System.Drawing.Point(12, 152);
            this.m_Edit_OutA4.Name = "m_Edit_OutA4";
            this.m_Edit_OutA4.ReadOnly = true;
            this.m_Edit_OutA4.Size = new System.Drawing.Size(51, 21);
            this.m_Edit_OutA4.TabIndex = 70;
            this.m_Edit_OutA4.Text = "16";
            // 
            // m_Edit_OutA1
            // 
            this.m_Edit_OutA1.Location = new System.Drawing.Point(12, 46);
            this.m_Edit_OutA1.Name = "m_Edit_OutA1";
            this.m_Edit_OutA1.ReadOnly = true;
            this.m_Edit_OutA1.Size = new System.Drawing.Size(51, 21);
            this.m_Edit_OutA1.TabIndex = 67;
            this.m_Edit_OutA1.Text = "4";
            // 
            // m_Edit_OutA2
            // 
            this.m_Edit_OutA2.Location = new System.Drawing.Point(12, 83);
            this.m_Edit_OutA2.Name = "m_Edit_OutA2";
            this.m_Edit_OutA2.ReadOnly = true;
            this.m_Edit_OutA2.Size = new System.Drawing.Size(51, 21);
            this.m_Edit_OutA2.TabIndex = 68;
            this.m_Edit_OutA2.Text = "8";
            // 
            // m_Edit_OutA3
            // 
            this.m_Edit_OutA3.Location = new System.Drawing.Point(12, 117);
            this.m_Edit_OutA3.Name = "m_Edit_OutA3";
            this.m_Edit_OutA3.ReadOnly = true;
            this.m_Edit_OutA3.Size = new System.Drawing.Size(51, 21);
            this.m_Edit_OutA3.TabIndex = 69;
            this.m_Edit_OutA3.Text = "12";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_button_AutoCal);
            this.groupBox5.Controls.Add(this.m_button_WriteEEP);
            this.groupBox5.Controls.Add(this.linkLabel3);
            this.groupBox5.Location = new System.Drawing.Point(442, 138);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(334, 107);
            this.groupBox5.TabIndex = 77;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "自动校准：将参数配置和采样合并";
            // 
            // m_button_AutoCal
            // 
            this.m_button_AutoCal.Location = new System.Drawing.Point(55, 41);
            this.m_button_AutoCal.Name = "m_button_AutoCal";
            this.m_button_AutoCal.Size = new System.Drawing.Size(103, 44);
            this.m_button_AutoCal.TabIndex = 65;
            this.m_button_AutoCal.Text = "自动校准";
            this.m_button_AutoCal.UseVisualStyleBackColor = true;
            this.m_button_AutoCal.Click += new System.EventHandler(this.m_button_AutoCal_Click);
            // 
            // m_button_WriteEEP
            // 
            this.m_button_WriteEEP.Location = new System.Drawing.Point(203, 43);
            this.m_button_WriteEEP.Name = "m_button_WriteEEP";
            this.m_button_WriteEEP.Size = new System.Drawing.Size(93, 44);
            this.m_button_WriteEEP.TabIndex = 30;
            this.m_button_WriteEEP.Text = "写入参数";
            this.m_button_WriteEEP.UseVisualStyleBackColor = true;
            this.m_button_WriteEEP.Click += new System.EventHandler(this.m_button_WriteEEP_Click);
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(188, 25);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(125, 12);
            this.linkLabel3.TabIndex = 76;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "第三步：写入校准参数";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(286, 64);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(125, 12);
            this.linkLabel1.TabIndex = 74;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "第一步：写入参数配置";
            // 
            // m_button_PreCal
            // 
            this.m_button_PreCal.Location = new System.Drawing.Point(291, 80);
            this.m_button_PreCal.Name = "m_button_PreCal";
            this.m_button_PreCal.Size = new System.Drawing.Size(95, 36);
            this.m_button_PreCal.TabIndex = 73;
            this.m_button_PreCal.Text = "预设定参数";
            this.m_button_PreCal.UseVisualStyleBackColor = true;
            this.m_button_PreCal.Click += new System.EventHandler(this.m_button_PreCal_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_button_Back);
            this.groupBox1.Controls.Add(this.m_button_ReadReset);
            this.groupBox1.Location = new System.Drawing.Point(442, 277);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(334, 83);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "功能操作";
            // 
            // m_button_Back
            // 
            this.m_button_Back.Location = new System.Drawing.Point(203, 26);
            this.m_button_Back.Name = "m_button_Back";
            this.m_button_Back.Size = new System.Drawing.Size(93, 41);
            this.m_button_Back.TabIndex = 32;
            this.m_button_Back.Text = "返\u3000回";
            this.m_button_Back.UseVisualStyleBackColor = true;
            this.m_button_Back.Click += new System.EventHandler(this.m_button_Back_Click);
            // 
            // m_button_ReadReset
            // 
            this.m_button_ReadReset.Location = new System.Drawing.Point(55, 25);
            this.m_button_ReadReset.Name = "m_button_ReadReset";
            this.m_button_ReadReset.Size = new System.Drawing.Size(103, 42);
            this.m_button_ReadReset.TabIndex = 31;
            this.m_button_ReadReset.Text = "读出参数";
            this.m_button_ReadReset.UseVisualStyleBackColor = true;
            this.m_button_ReadReset.Click += new System.EventHandler(this.m_button_ReadReset_Click);
            // 
            // m_button_AutoRange
            // 
            this.m_button_AutoRange.Location = new System.Drawing.Point(288, 23);
            this.m_button_AutoRange.Name = "m_button_AutoRange";
            this.m_button_AutoRange.Size = new System.Drawing.Size(98, 28);
            this.m_button_AutoRange.TabIndex = 36;
            this.m_button_AutoRange.Text = "自动测算";
            this.m_button_AutoRange.UseVisualStyleBackColor = true;
            this.m_button_AutoRange.Click += new System.EventHandler(this.m_button_AutoRange_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_label_Unit);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.m_Edit_PressMax);
            this.groupBox3.Controls.Add(this.m_Edit_PressMin);
            this.groupBox3.Controls.Add(this.m_cmb_PressUnit);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Location = new System.Drawing.Point(442, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(334, 99);
            this.groupBox3.TabIndex = 42;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "量程设定";
            // 
            // m_label_Unit
            // 
            this.m_label_Unit.AutoSize = true;
            this.m_label_Unit.Location = new System.Drawing.Point(290, 60);
            this.m_label_Unit.Name = "m_label_Unit";
            this.m_label_Unit.Size = new System.Drawing.Size(23, 12);
            this.m_label_Unit.TabIndex = 39;
            this.m_label_Unit.Text = "MPa";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(180, 63);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.TabIndex = 38;
            this.label17.Text = "～";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(36, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 34;
            this.label14.Text = "量\u3000程:";
            // 
            // m_Edit_PressMax
            // 
            this.m_Edit_PressMax.AcceptsReturn = true;
            this.m_Edit_PressMax.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_PressMax.Location = new System.Drawing.Point(203, 57);
            this.m_Edit_PressMax.Name = "m_Edit_PressMax";
            this.m_Edit_PressMax.Size = new System.Drawing.Size(81, 21);
            this.m_Edit_PressMax.TabIndex = 18;
            // 
            // m_Edit_PressMin
            // 
            this.m_Edit_PressMin.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_PressMin.Location = new System.Drawing.Point(93, 57);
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
            this.m_cmb_PressUnit.Location = new System.Drawing.Point(93, 19);
            this.m_cmb_PressUnit.Name = "m_cmb_PressUnit";
            this.m_cmb_PressUnit.Size = new System.Drawing.Size(81, 20);
            this.m_cmb_PressUnit.TabIndex = 34;
            this.m_cmb_PressUnit.TextChanged += new System.EventHandler(this.m_cmb_PressUnit_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(36, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 33;
            this.label11.Text = "单  位:";
            // 
            // m_cmb_SamNum
            // 
            this.m_cmb_SamNum.FormattingEnabled = true;
            this.m_cmb_SamNum.Items.AddRange(new object[] {
            "2",
            "3",
            "5"});
            this.m_cmb_SamNum.Location = new System.Drawing.Point(82, 89);
            this.m_cmb_SamNum.Name = "m_cmb_SamNum";
            this.m_cmb_SamNum.Size = new System.Drawing.Size(124, 20);
            this.m_cmb_SamNum.TabIndex = 32;
            this.m_cmb_SamNum.SelectedIndexChanged += new System.EventHandler(this.m_cmb_SamNum_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 31;
            this.label10.Text = "标定点数";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 30;
            this.label9.Text = "信号范围";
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
            "+/-80mV",
            "+/-1000mV"});
            this.m_cmb_SigRange.Location = new System.Drawing.Point(82, 28);
            this.m_cmb_SigRange.Name = "m_cmb_SigRange";
            this.m_cmb_SigRange.Size = new System.Drawing.Size(124, 20);
            this.m_cmb_SigRange.TabIndex = 22;
            // 
            // FormCalA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 410);
            this.Controls.Add(this.信号标定);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCalA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "D01A型电流模块校准";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCalA_FormClosed);
            this.信号标定.ResumeLayout(false);
            this.信号标定.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox 信号标定;
        private System.Windows.Forms.Button m_button_AutoRange;
        private System.Windows.Forms.ComboBox m_cmb_PressUnit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox m_cmb_SamNum;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox m_cmb_SigRange;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox m_Edit_PressMax;
        private System.Windows.Forms.TextBox m_Edit_PressMin;
        private System.Windows.Forms.GroupBox groupBox4;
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
        private System.Windows.Forms.TextBox m_Edit_OutA5;
        private System.Windows.Forms.TextBox m_Edit_OutA4;
        private System.Windows.Forms.TextBox m_Edit_OutA3;
        private System.Windows.Forms.TextBox m_Edit_OutA2;
        private System.Windows.Forms.TextBox m_Edit_OutA1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button m_button_Back;
        private System.Windows.Forms.Button m_button_ReadReset;
        private System.Windows.Forms.Button m_button_WriteEEP;
        private System.Windows.Forms.Button m_button_AutoCal;
        private System.Windows.Forms.Button m_button_Sam2;
        private System.Windows.Forms.Button m_button_Sam1;
        private System.Windows.Forms.Button m_button_Sam3;
        private System.Windows.Forms.Button m_button_Sam4;
        private System.Windows.Forms.Button m_button_Sam5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button m_button_PreCal;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Timer m_timer_D01A;
        private System.Windows.Forms.Label m_label_Unit;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox m_Edit_SamAD1;
        private System.Windows.Forms.TextBox m_Edit_SamAD5;
        private System.Windows.Forms.TextBox m_Edit_SamAD4;
        private System.Windows.Forms.TextBox m_Edit_SamAD3;
        private System.Windows.Forms.TextBox m_Edit_SamAD2;
        private System.Windows.Forms.Label m_label_UnitSam5;
        private System.Windows.Forms.Label m_label_UnitSam4;
        private System.Windows.Forms.Label m_label_UnitSam3;
        private System.Windows.Forms.Label m_label_UnitSam2;
        private System.Windows.Forms.Label m_label_UnitSam1;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Button m_button_AdjustI;
    }
}
