namespace D01校准测试
{
    partial class FormCalD02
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
            this.m_Edit_DataOut2 = new System.Windows.Forms.TextBox();
            this.m_Edit_SamAD5_2 = new System.Windows.Forms.TextBox();
            this.m_Edit_SamAD4_2 = new System.Windows.Forms.TextBox();
            this.m_Edit_SamAD3_2 = new System.Windows.Forms.TextBox();
            this.m_Edit_SamAD2_2 = new System.Windows.Forms.TextBox();
            this.m_Edit_SamAD1_2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_Edit_Sam1_2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_Edit_Sam5_2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_Edit_Sam4_2 = new System.Windows.Forms.TextBox();
            this.m_Edit_Sam2_2 = new System.Windows.Forms.TextBox();
            this.m_Edit_Sam3_2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_button_StartDis2 = new System.Windows.Forms.Button();
            this.信号标定 = new System.Windows.Forms.GroupBox();
            this.m_button_AutoRange2 = new System.Windows.Forms.Button();
            this.m_button_PreCal2 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_button_ZeroDrift2 = new System.Windows.Forms.Button();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.m_button_AutoCalD2 = new System.Windows.Forms.Button();
            this.m_button_WriteEEP = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_button_ChgParam2 = new System.Windows.Forms.Button();
            this.m_button_Back2 = new System.Windows.Forms.Button();
            this.m_button_ReadReset2 = new System.Windows.Forms.Button();
            this.m_cmb_DataFormat2 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.m_label_UnitSam5_2 = new System.Windows.Forms.Label();
            this.m_label_UnitSam4_2 = new System.Windows.Forms.Label();
            this.m_label_UnitSam3_2 = new System.Windows.Forms.Label();
            this.m_label_UnitSam2_2 = new System.Windows.Forms.Label();
            this.m_label_UnitSam1_2 = new System.Windows.Forms.Label();
            this.m_cmb_SamNum2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_cmb_SigRange2 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.m_button_Sam2_2 = new System.Windows.Forms.Button();
            this.m_button_Sam1_2 = new System.Windows.Forms.Button();
            this.m_button_Sam3_2 = new System.Windows.Forms.Button();
            this.m_button_Sam4_2 = new System.Windows.Forms.Button();
            this.m_button_Sam5_2 = new System.Windows.Forms.Button();
            this.m_groupBox_Range2 = new System.Windows.Forms.GroupBox();
            this.m_label_Unit2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.m_Edit_PressMax2 = new System.Windows.Forms.TextBox();
            this.m_Edit_PressMin2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.m_cmb_PressUnit2 = new System.Windows.Forms.ComboBox();
            this.m_timer_FormCalD_2 = new System.Windows.Forms.Timer(this.components);
            this.m_Edit_Out20mA = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.m_button_Fine20mADown = new System.Windows.Forms.Button();
            this.m_button_Coar20mAUp = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.m_button_Fine20mAUp = new System.Windows.Forms.Button();
            this.信号标定.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.m_groupBox_Range2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_Edit_DataOut2
            // 
            this.m_Edit_DataOut2.BackColor = System.Drawing.Color.Green;
            this.m_Edit_DataOut2.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_Edit_DataOut2.ForeColor = System.Drawing.Color.Yellow;
            this.m_Edit_DataOut2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_DataOut2.Location = new System.Drawing.Point(438, 354);
            this.m_Edit_DataOut2.Name = "m_Edit_DataOut2";
            this.m_Edit_DataOut2.Size = new System.Drawing.Size(153, 35);
            this.m_Edit_DataOut2.TabIndex = 37;
            this.m_Edit_DataOut2.Text = "0.0000 Mpa";
            // 
            // m_Edit_SamAD5_2
            // 
            this.m_Edit_SamAD5_2.Location = new System.Drawing.Point(173, 184);
            this.m_Edit_SamAD5_2.Name = "m_Edit_SamAD5_2";
            this.m_Edit_SamAD5_2.ReadOnly = true;
            this.m_Edit_SamAD5_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD5_2.TabIndex = 81;
            // 
            // m_Edit_SamAD4_2
            // 
            this.m_Edit_SamAD4_2.Location = new System.Drawing.Point(173, 149);
            this.m_Edit_SamAD4_2.Name = "m_Edit_SamAD4_2";
            this.m_Edit_SamAD4_2.ReadOnly = true;
            this.m_Edit_SamAD4_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD4_2.TabIndex = 80;
            // 
            // m_Edit_SamAD3_2
            // 
            this.m_Edit_SamAD3_2.Location = new System.Drawing.Point(173, 112);
            this.m_Edit_SamAD3_2.Name = "m_Edit_SamAD3_2";
            this.m_Edit_SamAD3_2.ReadOnly = true;
            this.m_Edit_SamAD3_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD3_2.TabIndex = 79;
            // 
            // m_Edit_SamAD2_2
            // 
            this.m_Edit_SamAD2_2.Location = new System.Drawing.Point(173, 79);
            this.m_Edit_SamAD2_2.Name = "m_Edit_SamAD2_2";
            this.m_Edit_SamAD2_2.ReadOnly = true;
            this.m_Edit_SamAD2_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD2_2.TabIndex = 78;
            // 
            // m_Edit_SamAD1_2
            // 
            this.m_Edit_SamAD1_2.Location = new System.Drawing.Point(173, 44);
            this.m_Edit_SamAD1_2.Name = "m_Edit_SamAD1_2";
            this.m_Edit_SamAD1_2.ReadOnly = true;
            this.m_Edit_SamAD1_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_SamAD1_2.TabIndex = 77;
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
            // m_Edit_Sam1_2
            // 
            this.m_Edit_Sam1_2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam1_2.Location = new System.Drawing.Point(72, 44);
            this.m_Edit_Sam1_2.MaxLength = 6;
            this.m_Edit_Sam1_2.Name = "m_Edit_Sam1_2";
            this.m_Edit_Sam1_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam1_2.TabIndex = 16;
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
            // m_Edit_Sam5_2
            // 
            this.m_Edit_Sam5_2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam5_2.Location = new System.Drawing.Point(72, 180);
            this.m_Edit_Sam5_2.MaxLength = 6;
            this.m_Edit_Sam5_2.Name = "m_Edit_Sam5_2";
            this.m_Edit_Sam5_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam5_2.TabIndex = 12;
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
            // m_Edit_Sam4_2
            // 
            this.m_Edit_Sam4_2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam4_2.Location = new System.Drawing.Point(72, 148);
            this.m_Edit_Sam4_2.MaxLength = 6;
            this.m_Edit_Sam4_2.Name = "m_Edit_Sam4_2";
            this.m_Edit_Sam4_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam4_2.TabIndex = 11;
            // 
            // m_Edit_Sam2_2
            // 
            this.m_Edit_Sam2_2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam2_2.Location = new System.Drawing.Point(72, 79);
            this.m_Edit_Sam2_2.MaxLength = 6;
            this.m_Edit_Sam2_2.Name = "m_Edit_Sam2_2";
            this.m_Edit_Sam2_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam2_2.TabIndex = 9;
            // 
            // m_Edit_Sam3_2
            // 
            this.m_Edit_Sam3_2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_Sam3_2.Location = new System.Drawing.Point(72, 112);
            this.m_Edit_Sam3_2.MaxLength = 6;
            this.m_Edit_Sam3_2.Name = "m_Edit_Sam3_2";
            this.m_Edit_Sam3_2.Size = new System.Drawing.Size(53, 21);
            this.m_Edit_Sam3_2.TabIndex = 10;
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
            // m_button_StartDis2
            // 
            this.m_button_StartDis2.Location = new System.Drawing.Point(606, 357);
            this.m_button_StartDis2.Name = "m_button_StartDis2";
            this.m_button_StartDis2.Size = new System.Drawing.Size(96, 30);
            this.m_button_StartDis2.TabIndex = 93;
            this.m_button_StartDis2.Text = "开始测量";
            this.m_button_StartDis2.UseVisualStyleBackColor = true;
            this.m_button_StartDis2.Click += new System.EventHandler(this.m_button_StartDis2_Click);
            // 
            // 信号标定
            // 
            this.信号标定.Controls.Add(this.m_button_AutoRange2);
            this.信号标定.Controls.Add(this.m_button_PreCal2);
            this.信号标定.Controls.Add(this.linkLabel1);
            this.信号标定.Controls.Add(this.m_button_StartDis2);
            this.信号标定.Controls.Add(this.groupBox5);
            this.信号标定.Controls.Add(this.groupBox1);
            this.信号标定.Controls.Add(this.m_cmb_DataFormat2);
            this.信号标定.Controls.Add(this.label16);
            this.信号标定.Controls.Add(this.label5);
            this.信号标定.Controls.Add(this.m_Edit_DataOut2);
            this.信号标定.Controls.Add(this.groupBox2);
            this.信号标定.Controls.Add(this.m_cmb_SamNum2);
            this.信号标定.Controls.Add(this.label10);
            this.信号标定.Controls.Add(this.label9);
            this.信号标定.Controls.Add(this.m_cmb_SigRange2);
            this.信号标定.Controls.Add(this.groupBox4);
            this.信号标定.Controls.Add(this.m_groupBox_Range2);
            this.信号标定.Location = new System.Drawing.Point(12, 12);
            this.信号标定.Name = "信号标定";
            this.信号标定.Size = new System.Drawing.Size(712, 419);
            this.信号标定.TabIndex = 47;
            this.信号标定.TabStop = false;
            this.信号标定.Text = "信号标定";
            // 
            // m_button_AutoRange2
            // 
            this.m_button_AutoRange2.Location = new System.Drawing.Point(220, 21);
            this.m_button_AutoRange2.Name = "m_button_AutoRange2";
            this.m_button_AutoRange2.Size = new System.Drawing.Size(75, 23);
            this.m_button_AutoRange2.TabIndex = 49;
            this.m_button_AutoRange2.Text = "自动测算";
            this.m_button_AutoRange2.UseVisualStyleBackColor = true;
            this.m_button_AutoRange2.Click += new System.EventHandler(this.m_button_AutoRange2_Click);
            // 
            // m_button_PreCal2
            // 
            this.m_button_PreCal2.Location = new System.Drawing.Point(220, 91);
            this.m_button_PreCal2.Name = "m_button_PreCal2";
            this.m_button_PreCal2.Size = new System.Drawing.Size(95, 36);
            this.m_button_PreCal2.TabIndex = 95;
            this.m_button_PreCal2.Text = "预设定参数";
            this.m_button_PreCal2.UseVisualStyleBackColor = true;
            this.m_button_PreCal2.Click += new System.EventHandler(this.m_button_PreCal2_Click);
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
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_button_ZeroDrift2);
            this.groupBox5.Controls.Add(this.linkLabel3);
            this.groupBox5.Controls.Add(this.m_button_AutoCalD2);
            this.groupBox5.Controls.Add(this.m_button_WriteEEP);
            this.groupBox5.Location = new System.Drawing.Point(368, 144);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(334, 93);
            this.groupBox5.TabIndex = 92;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "自动校准：将参数配置和采样合并";
            // 
            // m_button_ZeroDrift2
            // 
            this.m_button_ZeroDrift2.Location = new System.Drawing.Point(227, 36);
            this.m_button_ZeroDrift2.Name = "m_button_ZeroDrift2";
            this.m_button_ZeroDrift2.Size = new System.Drawing.Size(86, 40);
            this.m_button_ZeroDrift2.TabIndex = 80;
            this.m_button_ZeroDrift2.Text = "零飘调整";
            this.m_button_ZeroDrift2.UseVisualStyleBackColor = true;
            this.m_button_ZeroDrift2.Click += new System.EventHandler(this.m_button_ZeroDrift2_Click);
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
            // m_button_AutoCalD2
            // 
            this.m_button_AutoCalD2.Location = new System.Drawing.Point(19, 35);
            this.m_button_AutoCalD2.Name = "m_button_AutoCalD2";
            this.m_button_AutoCalD2.Size = new System.Drawing.Size(86, 40);
            this.m_button_AutoCalD2.TabIndex = 65;
            this.m_button_AutoCalD2.Text = "自动校准";
            this.m_button_AutoCalD2.UseVisualStyleBackColor = true;
            this.m_button_AutoCalD2.Click += new System.EventHandler(this.m_button_AutoCalD2_Click);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_button_ChgParam2);
            this.groupBox1.Controls.Add(this.m_button_Back2);
            this.groupBox1.Controls.Add(this.m_button_ReadReset2);
            this.groupBox1.Location = new System.Drawing.Point(365, 243);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(337, 83);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "功能操作";
            // 
            // m_button_ChgParam2
            // 
            this.m_button_ChgParam2.Location = new System.Drawing.Point(22, 24);
            this.m_button_ChgParam2.Name = "m_button_ChgParam2";
            this.m_button_ChgParam2.Size = new System.Drawing.Size(86, 42);
            this.m_button_ChgParam2.TabIndex = 33;
            this.m_button_ChgParam2.Text = "通信参数";
            this.m_button_ChgParam2.UseVisualStyleBackColor = true;
            this.m_button_ChgParam2.Click += new System.EventHandler(this.m_button_ChgParam2_Click);
            // 
            // m_button_Back2
            // 
            this.m_button_Back2.Location = new System.Drawing.Point(230, 26);
            this.m_button_Back2.Name = "m_button_Back2";
            this.m_button_Back2.Size = new System.Drawing.Size(86, 39);
            this.m_button_Back2.TabIndex = 32;
            this.m_button_Back2.Text = "返　回";
            this.m_button_Back2.UseVisualStyleBackColor = true;
            this.m_button_Back2.Click += new System.EventHandler(this.m_button_Back2_Click);
            // 
            // m_button_ReadReset2
            // 
            this.m_button_ReadReset2.Location = new System.Drawing.Point(128, 26);
            this.m_button_ReadReset2.Name = "m_button_ReadReset2";
            this.m_button_ReadReset2.Size = new System.Drawing.Size(86, 42);
            this.m_button_ReadReset2.TabIndex = 31;
            this.m_button_ReadReset2.Text = "读出参数";
            this.m_button_ReadReset2.UseVisualStyleBackColor = true;
            this.m_button_ReadReset2.Click += new System.EventHandler(this.m_button_ReadReset2_Click);
            // 
            // m_cmb_DataFormat2
            // 
            this.m_cmb_DataFormat2.FormattingEnabled = true;
            this.m_cmb_DataFormat2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cmb_DataFormat2.Items.AddRange(new object[] {
            "0位小数(XXXXX)",
            "1位小数(XXXX.X)",
            "2位小数(XXX.XX)",
            "3位小数(XX.XXX)",
            "4位小数(X.XXXX)"});
            this.m_cmb_DataFormat2.Location = new System.Drawing.Point(82, 100);
            this.m_cmb_DataFormat2.Name = "m_cmb_DataFormat2";
            this.m_cmb_DataFormat2.Size = new System.Drawing.Size(124, 20);
            this.m_cmb_DataFormat2.TabIndex = 91;
            this.m_cmb_DataFormat2.SelectedIndexChanged += new System.EventHandler(this.m_cmb_DataFormat2_SelectedIndexChanged);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.linkLabel4);
            this.groupBox2.Controls.Add(this.m_label_UnitSam5_2);
            this.groupBox2.Controls.Add(this.m_label_UnitSam4_2);
            this.groupBox2.Controls.Add(this.m_label_UnitSam3_2);
            this.groupBox2.Controls.Add(this.m_label_UnitSam2_2);
            this.groupBox2.Controls.Add(this.m_label_UnitSam1_2);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD5_2);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD4_2);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD3_2);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD2_2);
            this.groupBox2.Controls.Add(this.m_Edit_SamAD1_2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.m_Edit_Sam1_2);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.m_Edit_Sam5_2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.m_Edit_Sam4_2);
            this.groupBox2.Controls.Add(this.m_Edit_Sam2_2);
            this.groupBox2.Controls.Add(this.m_Edit_Sam3_2);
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
            // m_label_UnitSam5_2
            // 
            this.m_label_UnitSam5_2.AutoSize = true;
            this.m_label_UnitSam5_2.Location = new System.Drawing.Point(131, 187);
            this.m_label_UnitSam5_2.Name = "m_label_UnitSam5_2";
            this.m_label_UnitSam5_2.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam5_2.TabIndex = 86;
            this.m_label_UnitSam5_2.Text = "MPa";
            // 
            // m_label_UnitSam4_2
            // 
            this.m_label_UnitSam4_2.AutoSize = true;
            this.m_label_UnitSam4_2.Location = new System.Drawing.Point(131, 153);
            this.m_label_UnitSam4_2.Name = "m_label_UnitSam4_2";
            this.m_label_UnitSam4_2.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam4_2.TabIndex = 85;
            this.m_label_UnitSam4_2.Text = "MPa";
            // 
            // m_label_UnitSam3_2
            // 
            this.m_label_UnitSam3_2.AutoSize = true;
            this.m_label_UnitSam3_2.Location = new System.Drawing.Point(131, 115);
            this.m_label_UnitSam3_2.Name = "m_label_UnitSam3_2";
            this.m_label_UnitSam3_2.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam3_2.TabIndex = 84;
            this.m_label_UnitSam3_2.Text = "MPa";
            // 
            // m_label_UnitSam2_2
            // 
            this.m_label_UnitSam2_2.AutoSize = true;
            this.m_label_UnitSam2_2.Location = new System.Drawing.Point(131, 82);
            this.m_label_UnitSam2_2.Name = "m_label_UnitSam2_2";
            this.m_label_UnitSam2_2.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam2_2.TabIndex = 83;
            this.m_label_UnitSam2_2.Text = "MPa";
            // 
            // m_label_UnitSam1_2
            // 
            this.m_label_UnitSam1_2.AutoSize = true;
            this.m_label_UnitSam1_2.Location = new System.Drawing.Point(131, 47);
            this.m_label_UnitSam1_2.Name = "m_label_UnitSam1_2";
            this.m_label_UnitSam1_2.Size = new System.Drawing.Size(23, 12);
            this.m_label_UnitSam1_2.TabIndex = 82;
            this.m_label_UnitSam1_2.Text = "MPa";
            // 
            // m_cmb_SamNum2
            // 
            this.m_cmb_SamNum2.FormattingEnabled = true;
            this.m_cmb_SamNum2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cmb_SamNum2.Items.AddRange(new object[] {
            "2",
            "3",
            "5"});
            this.m_cmb_SamNum2.Location = new System.Drawing.Point(82, 61);
            this.m_cmb_SamNum2.Name = "m_cmb_SamNum2";
            this.m_cmb_SamNum2.Size = new System.Drawing.Size(124, 20);
            this.m_cmb_SamNum2.TabIndex = 32;
            this.m_cmb_SamNum2.SelectedIndexChanged += new System.EventHandler(this.m_cmb_SamNum2_SelectedIndexChanged);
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
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 30;
            this.label9.Text = "信号范围";
            // 
            // m_cmb_SigRange2
            // 
            this.m_cmb_SigRange2.FormattingEnabled = true;
            this.m_cmb_SigRange2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cmb_SigRange2.Items.AddRange(new object[] {
            "+/-5mV",
            "+/-7mV",
            "+/-8mV",
            "+/-10mV",
            "+/-13mV",
            "+/-20mV",
            "+/-40mV",
            "+/-80mV",
            "+/-1000mV"});
            this.m_cmb_SigRange2.Location = new System.Drawing.Point(82, 23);
            this.m_cmb_SigRange2.Name = "m_cmb_SigRange2";
            this.m_cmb_SigRange2.Size = new System.Drawing.Size(124, 20);
            this.m_cmb_SigRange2.TabIndex = 22;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.linkLabel2);
            this.groupBox4.Controls.Add(this.m_button_Sam2_2);
            this.groupBox4.Controls.Add(this.m_button_Sam1_2);
            this.groupBox4.Controls.Add(this.m_button_Sam3_2);
            this.groupBox4.Controls.Add(this.m_button_Sam4_2);
            this.groupBox4.Controls.Add(this.m_button_Sam5_2);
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
            // m_button_Sam2_2
            // 
            this.m_button_Sam2_2.Location = new System.Drawing.Point(258, 114);
            this.m_button_Sam2_2.Name = "m_button_Sam2_2";
            this.m_button_Sam2_2.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam2_2.TabIndex = 18;
            this.m_button_Sam2_2.Text = "采 样";
            this.m_button_Sam2_2.UseVisualStyleBackColor = true;
            this.m_button_Sam2_2.Click += new System.EventHandler(this.m_button_Sam2_2_Click);
            // 
            // m_button_Sam1_2
            // 
            this.m_button_Sam1_2.Location = new System.Drawing.Point(258, 79);
            this.m_button_Sam1_2.Name = "m_button_Sam1_2";
            this.m_button_Sam1_2.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam1_2.TabIndex = 17;
            this.m_button_Sam1_2.Text = "采 样";
            this.m_button_Sam1_2.UseVisualStyleBackColor = true;
            this.m_button_Sam1_2.Click += new System.EventHandler(this.m_button_Sam1_2_Click);
            // 
            // m_button_Sam3_2
            // 
            this.m_button_Sam3_2.Location = new System.Drawing.Point(258, 147);
            this.m_button_Sam3_2.Name = "m_button_Sam3_2";
            this.m_button_Sam3_2.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam3_2.TabIndex = 29;
            this.m_button_Sam3_2.Text = "采 样";
            this.m_button_Sam3_2.UseVisualStyleBackColor = true;
            this.m_button_Sam3_2.Click += new System.EventHandler(this.m_button_Sam3_2_Click);
            // 
            // m_button_Sam4_2
            // 
            this.m_button_Sam4_2.Location = new System.Drawing.Point(258, 183);
            this.m_button_Sam4_2.Name = "m_button_Sam4_2";
            this.m_button_Sam4_2.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam4_2.TabIndex = 25;
            this.m_button_Sam4_2.Text = "采 样";
            this.m_button_Sam4_2.UseVisualStyleBackColor = true;
            this.m_button_Sam4_2.Click += new System.EventHandler(this.m_button_Sam4_2_Click);
            // 
            // m_button_Sam5_2
            // 
            this.m_button_Sam5_2.Location = new System.Drawing.Point(258, 219);
            this.m_button_Sam5_2.Name = "m_button_Sam5_2";
            this.m_button_Sam5_2.Size = new System.Drawing.Size(60, 23);
            this.m_button_Sam5_2.TabIndex = 23;
            this.m_button_Sam5_2.Text = "采 样";
            this.m_button_Sam5_2.UseVisualStyleBackColor = true;
            this.m_button_Sam5_2.Click += new System.EventHandler(this.m_button_Sam5_2_Click);
            // 
            // m_groupBox_Range2
            // 
            this.m_groupBox_Range2.Controls.Add(this.m_label_Unit2);
            this.m_groupBox_Range2.Controls.Add(this.label14);
            this.m_groupBox_Range2.Controls.Add(this.label17);
            this.m_groupBox_Range2.Controls.Add(this.m_Edit_PressMax2);
            this.m_groupBox_Range2.Controls.Add(this.m_Edit_PressMin2);
            this.m_groupBox_Range2.Controls.Add(this.label11);
            this.m_groupBox_Range2.Controls.Add(this.m_cmb_PressUnit2);
            this.m_groupBox_Range2.Location = new System.Drawing.Point(368, 26);
            this.m_groupBox_Range2.Name = "m_groupBox_Range2";
            this.m_groupBox_Range2.Size = new System.Drawing.Size(334, 106);
            this.m_groupBox_Range2.TabIndex = 41;
            this.m_groupBox_Range2.TabStop = false;
            this.m_groupBox_Range2.Text = "量程设定(-30000≤量程范围≤30000)";
            // 
            // m_label_Unit2
            // 
            this.m_label_Unit2.AutoSize = true;
            this.m_label_Unit2.Location = new System.Drawing.Point(279, 77);
            this.m_label_Unit2.Name = "m_label_Unit2";
            this.m_label_Unit2.Size = new System.Drawing.Size(23, 12);
            this.m_label_Unit2.TabIndex = 39;
            this.m_label_Unit2.Text = "Mpa";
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
            // m_Edit_PressMax2
            // 
            this.m_Edit_PressMax2.AcceptsReturn = true;
            this.m_Edit_PressMax2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_PressMax2.Location = new System.Drawing.Point(192, 71);
            this.m_Edit_PressMax2.MaxLength = 6;
            this.m_Edit_PressMax2.Name = "m_Edit_PressMax2";
            this.m_Edit_PressMax2.Size = new System.Drawing.Size(81, 21);
            this.m_Edit_PressMax2.TabIndex = 18;
            this.m_Edit_PressMax2.TextChanged += new System.EventHandler(this.m_Edit_PressMax2_TextChanged);
            // 
            // m_Edit_PressMin2
            // 
            this.m_Edit_PressMin2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_PressMin2.Location = new System.Drawing.Point(82, 71);
            this.m_Edit_PressMin2.MaxLength = 6;
            this.m_Edit_PressMin2.Name = "m_Edit_PressMin2";
            this.m_Edit_PressMin2.Size = new System.Drawing.Size(81, 21);
            this.m_Edit_PressMin2.TabIndex = 17;
            this.m_Edit_PressMin2.TextChanged += new System.EventHandler(this.m_Edit_PressMin2_TextChanged);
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
            // m_cmb_PressUnit2
            // 
            this.m_cmb_PressUnit2.FormattingEnabled = true;
            this.m_cmb_PressUnit2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cmb_PressUnit2.Items.AddRange(new object[] {
            "m",
            "kPa",
            "MPa",
            "℃",
            "L",
            "bar",
            "psi",
            "Pa"});
            this.m_cmb_PressUnit2.Location = new System.Drawing.Point(82, 32);
            this.m_cmb_PressUnit2.Name = "m_cmb_PressUnit2";
            this.m_cmb_PressUnit2.Size = new System.Drawing.Size(81, 20);
            this.m_cmb_PressUnit2.TabIndex = 34;
            this.m_cmb_PressUnit2.TextChanged += new System.EventHandler(this.m_cmb_PressUnit2_TextChanged);
            // 
            // m_timer_FormCalD_2
            // 
            this.m_timer_FormCalD_2.Tick += new System.EventHandler(this.m_timer_FormCalD_2_Tick);
            // 
            // m_Edit_Out20mA
            // 
            this.m_Edit_Out20mA.Location = new System.Drawing.Point(42, 22);
            this.m_Edit_Out20mA.Name = "m_Edit_Out20mA";
            this.m_Edit_Out20mA.Size = new System.Drawing.Size(82, 21);
            this.m_Edit_Out20mA.TabIndex = 48;
            this.m_Edit_Out20mA.Text = "13264";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 23);
            this.label25.TabIndex = 45;
            // 
            // m_button_Fine20mADown
            // 
            this.m_button_Fine20mADown.Location = new System.Drawing.Point(0, 0);
            this.m_button_Fine20mADown.Name = "m_button_Fine20mADown";
            this.m_button_Fine20mADown.Size = new System.Drawing.Size(75, 23);
            this.m_button_Fine20mADown.TabIndex = 42;
            // 
            // m_button_Coar20mAUp
            // 
            this.m_button_Coar20mAUp.Location = new System.Drawing.Point(0, 0);
            this.m_button_Coar20mAUp.Name = "m_button_Coar20mAUp";
            this.m_button_Coar20mAUp.Size = new System.Drawing.Size(75, 23);
            this.m_button_Coar20mAUp.TabIndex = 41;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 23);
            this.label24.TabIndex = 44;
            // 
            // m_button_Fine20mAUp
            // 
            this.m_button_Fine20mAUp.Location = new System.Drawing.Point(0, 0);
            this.m_button_Fine20mAUp.Name = "m_button_Fine20mAUp";
            this.m_button_Fine20mAUp.Size = new System.Drawing.Size(75, 23);
            this.m_button_Fine20mAUp.TabIndex = 43;
            // 
            // FormCalD02
            // 
            this.ClientSize = new System.Drawing.Size(737, 443);
            this.Controls.Add(this.信号标定);
            this.Controls.Add(this.m_Edit_Out20mA);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.m_button_Fine20mADown);
            this.Controls.Add(this.m_button_Coar20mAUp);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.m_button_Fine20mAUp);
            this.Name = "FormCalD02";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "D02D数字模块校准";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCalD02_FormClosed);
            this.信号标定.ResumeLayout(false);
            this.信号标定.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.m_groupBox_Range2.ResumeLayout(false);
            this.m_groupBox_Range2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox m_Edit_DataOut2;
        private System.Windows.Forms.TextBox m_Edit_SamAD5_2;
        private System.Windows.Forms.TextBox m_Edit_SamAD4_2;
        private System.Windows.Forms.TextBox m_Edit_SamAD3_2;
        private System.Windows.Forms.TextBox m_Edit_SamAD2_2;
        private System.Windows.Forms.TextBox m_Edit_SamAD1_2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_Edit_Sam1_2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_Edit_Sam5_2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_Edit_Sam4_2;
        private System.Windows.Forms.TextBox m_Edit_Sam2_2;
        private System.Windows.Forms.TextBox m_Edit_Sam3_2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button m_button_StartDis2;
        private System.Windows.Forms.GroupBox 信号标定;
        private System.Windows.Forms.Button m_button_PreCal2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button m_button_ZeroDrift2;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Button m_button_AutoCalD2;
        private System.Windows.Forms.Button m_button_WriteEEP;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button m_button_ChgParam2;
        private System.Windows.Forms.Button m_button_Back2;
        private System.Windows.Forms.Button m_button_ReadReset2;
        private System.Windows.Forms.ComboBox m_cmb_DataFormat2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Label m_label_UnitSam5_2;
        private System.Windows.Forms.Label m_label_UnitSam4_2;
        private System.Windows.Forms.Label m_label_UnitSam3_2;
        private System.Windows.Forms.Label m_label_UnitSam2_2;
        private System.Windows.Forms.Label m_label_UnitSam1_2;
        private System.Windows.Forms.ComboBox m_cmb_SamNum2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox m_cmb_SigRange2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Button m_button_Sam2_2;
        private System.Windows.Forms.Button m_button_Sam1_2;
        private System.Windows.Forms.Button m_button_Sam3_2;
        private System.Windows.Forms.Button m_button_Sam4_2;
        private System.Windows.Forms.Button m_button_Sam5_2;
        private System.Windows.Forms.GroupBox m_groupBox_Range2;
        private System.Windows.Forms.Label m_label_Unit2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox m_Edit_PressMax2;
        private System.Windows.Forms.TextBox m_Edit_PressMin2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox m_cmb_PressUnit2;
        private System.Windows.Forms.Timer m_timer_FormCalD_2;
        private System.Windows.Forms.TextBox m_Edit_Out20mA;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button m_button_Fine20mADown;
        private System.Windows.Forms.Button m_button_Coar20mAUp;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button m_button_Fine20mAUp;
        private System.Windows.Forms.Button m_button_AutoRange2;
    }
}
