using System;

namespace D01校准测试
{
    partial class FormD01PMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_button_SetCom;
        private System.Windows.Forms.Button m_button_Search;
        private System.Windows.Forms.Button m_button_Exit;
        private System.Windows.Forms.ProgressBar m_progressBar_Main;
        private System.Windows.Forms.ListView m_listView_main;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.PictureBox m_pictureBox_Icon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_Edit_MainCalCom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_Edit_AddrModule;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button m_button_SearchModBus;
        private System.Windows.Forms.Button m_button_SearchD01h;
        private System.Windows.Forms.Button m_button_SearchModBus02;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( FormD01PMain ) );
            this.m_progressBar_Main = new System.Windows.Forms.ProgressBar ( );
            this.m_listView_main = new System.Windows.Forms.ListView ( );
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader ( );
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader ( );
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader ( );
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader ( );
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader ( );
            this.label1 = new System.Windows.Forms.Label ( );
            this.m_Edit_MainCalCom = new System.Windows.Forms.TextBox ( );
            this.label2 = new System.Windows.Forms.Label ( );
            this.label3 = new System.Windows.Forms.Label ( );
            this.label4 = new System.Windows.Forms.Label ( );
            this.m_Edit_AddrModule = new System.Windows.Forms.TextBox ( );
            this.linkLabel1 = new System.Windows.Forms.LinkLabel ( );
            this.groupBox1 = new System.Windows.Forms.GroupBox ( );
            this.m_button_SearchD01h = new System.Windows.Forms.Button ( );
            this.m_button_SearchModBus = new System.Windows.Forms.Button ( );
            this.m_pictureBox_Icon = new System.Windows.Forms.PictureBox ( );
            this.m_button_Exit = new System.Windows.Forms.Button ( );
            this.m_button_Search = new System.Windows.Forms.Button ( );
            this.m_button_SetCom = new System.Windows.Forms.Button ( );
            this.m_button_SearchModBus02 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Icon)).BeginInit ( );
            this.SuspendLayout();
            // 
            // m_progressBar_Main
            // 
            this.m_progressBar_Main.Location = new System.Drawing.Point ( 60,  481 );
            this.m_progressBar_Main.Name = "m_progressBar_Main";
            this.m_progressBar_Main.Size = new System.Drawing.Size ( 729,  23 );
            this.m_progressBar_Main.TabIndex = 6;
            // 
            // m_listView_main
            // 
            this.m_listView_main.Columns.AddRange ( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5} );
            this.m_listView_main.FullRowSelect = true;
            this.m_listView_main.GridLines = true;
            this.m_listView_main.Location = new System.Drawing.Point ( 12,  153 );
            this.m_listView_main.Name = "m_listView_main";
            this.m_listView_main.Size = new System.Drawing.Size ( 777,  313 );
            this.m_listView_main.TabIndex = 7;
            this.m_listView_main.UseCompatibleStateImageBehavior = false;
            this.m_listView_main.View = System.Windows.Forms.View.Details;
            this.m_listView_main.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler ( this.m_listView_main_MouseDoubleClick );
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "型号";
            this.columnHeader2.Width = 68;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "名称";
            this.columnHeader3.Width = 192;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "模块地址";
            this.columnHeader4.Width = 138;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "描述";
            this.columnHeader5.Width = 310;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point ( 13,  487 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size ( 41,  12 );
            this.label1.TabIndex = 9;
            this.label1.Text = "进程：";
            // 
            // m_Edit_MainCalCom
            // 
            this.m_Edit_MainCalCom.BackColor = System.Drawing.Color.Green;
            this.m_Edit_MainCalCom.Font = new System.Drawing.Font ( "黑体",  15F,  System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point,  ( (byte)( 134 ) ) );
            this.m_Edit_MainCalCom.ForeColor = System.Drawing.Color.Yellow;
            this.m_Edit_MainCalCom.Location = new System.Drawing.Point ( 139,  18 );
            this.m_Edit_MainCalCom.Name = "m_Edit_MainCalCom";
            this.m_Edit_MainCalCom.Size = new System.Drawing.Size ( 209,  30 );
            this.m_Edit_MainCalCom.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point ( 663,  28 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size ( 119,  12 );
            this.label2.TabIndex = 11;
            this.label2.Text = "D01系列校准测试系统";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point ( 710,  69 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size ( 41,  12 );
            this.label3.TabIndex = 12;
            this.label3.Text = "Ver1.0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point ( 375,  28 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size ( 53,  12 );
            this.label4.TabIndex = 13;
            this.label4.Text = "起始地址";
            // 
            // m_Edit_AddrModule
            // 
            this.m_Edit_AddrModule.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_Edit_AddrModule.Location = new System.Drawing.Point ( 435,  25 );
            this.m_Edit_AddrModule.Name = "m_Edit_AddrModule";
            this.m_Edit_AddrModule.Size = new System.Drawing.Size ( 53,  21 );
            this.m_Edit_AddrModule.TabIndex = 14;
            this.m_Edit_AddrModule.Text = "1";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point ( 406,  69 );
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size ( 113,  36 );
            this.linkLabel1.TabIndex = 15;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "从起始地址开始向上\r\n\r\n  搜索10个模块";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point ( 525,  0 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size ( 264,  119 );
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // m_button_SearchD01h
            // 
            this.m_button_SearchD01h.Image = global::D01校准测试.Properties.Resources.Search;
            this.m_button_SearchD01h.Location = new System.Drawing.Point ( 202,  69 );
            this.m_button_SearchD01h.Name = "m_button_SearchD01h";
            this.m_button_SearchD01h.Size = new System.Drawing.Size ( 84,  36 );
            this.m_button_SearchD01h.TabIndex = 18;
            this.m_button_SearchD01h.Text = "D01H系列";
            this.m_button_SearchD01h.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_SearchD01h.UseVisualStyleBackColor = true;
            this.m_button_SearchD01h.Click += new System.EventHandler(this.m_button_SearchD01h_Click);
            // 
            // m_button_SearchModBus
            // 
            this.m_button_SearchModBus.Image = global::D01校准测试.Properties.Resources.Search;
            this.m_button_SearchModBus.Location = new System.Drawing.Point ( 105,  69 );
            this.m_button_SearchModBus.Name = "m_button_SearchModBus";
            this.m_button_SearchModBus.Size = new System.Drawing.Size ( 91,  36 );
            this.m_button_SearchModBus.TabIndex = 17;
            this.m_button_SearchModBus.Text = "D01D系列";
            this.m_button_SearchModBus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_SearchModBus.UseVisualStyleBackColor = true;
            this.m_button_SearchModBus.Click += new System.EventHandler(this.m_button_SearchModBus_Click);
            // 
            // m_pictureBox_Icon
            // 
            this.m_pictureBox_Icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_pictureBox_Icon.Image = global::D01校准测试.Properties.Resources.About;
            this.m_pictureBox_Icon.Location = new System.Drawing.Point ( 527,  9 );
            this.m_pictureBox_Icon.Name = "m_pictureBox_Icon";
            this.m_pictureBox_Icon.Size = new System.Drawing.Size ( 130,  115 );
            this.m_pictureBox_Icon.TabIndex = 8;
            this.m_pictureBox_Icon.TabStop = false;
            // 
            // m_button_Exit
            // 
            this.m_button_Exit.Image = global::D01校准测试.Properties.Resources.Cancel;
            this.m_button_Exit.Location = new System.Drawing.Point ( 302,  69 );
            this.m_button_Exit.Name = "m_button_Exit";
            this.m_button_Exit.Size = new System.Drawing.Size ( 86,  36 );
            this.m_button_Exit.TabIndex = 3;
            this.m_button_Exit.Text = "退出";
            this.m_button_Exit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_button_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_Exit.UseVisualStyleBackColor = true;
            this.m_button_Exit.Click += new System.EventHandler(this.m_button_Exit_Click);
            // 
            // m_button_Search
            // 
            this.m_button_Search.Image = global::D01校准测试.Properties.Resources.Search;
            this.m_button_Search.Location = new System.Drawing.Point ( 15,  69 );
            this.m_button_Search.Name = "m_button_Search";
            this.m_button_Search.Size = new System.Drawing.Size ( 84,  36 );
            this.m_button_Search.TabIndex = 1;
            this.m_button_Search.Text = "D01A系列";
            this.m_button_Search.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_Search.UseVisualStyleBackColor = true;
            this.m_button_Search.Click += new System.EventHandler(this.m_button_Search_Click);
            // 
            // m_button_SetCom
            // 
            this.m_button_SetCom.Image = global::D01校准测试.Properties.Resources.comstate;
            this.m_button_SetCom.Location = new System.Drawing.Point ( 15,  15 );
            this.m_button_SetCom.Name = "m_button_SetCom";
            this.m_button_SetCom.Size = new System.Drawing.Size ( 106,  39 );
            this.m_button_SetCom.TabIndex = 0;
            this.m_button_SetCom.Text = "串口设置";
            this.m_button_SetCom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_SetCom.UseVisualStyleBackColor = true;
            this.m_button_SetCom.Click += new System.EventHandler(this.m_button_SetCom_Click);
            // 
            // m_button_SearchModBus02
            // 
            this.m_button_SearchModBus02.Image = global::D01校准测试.Properties.Resources.Search;
            this.m_button_SearchModBus02.Location = new System.Drawing.Point ( 105,  111 );
            this.m_button_SearchModBus02.Name = "m_button_SearchModBus02";
            this.m_button_SearchModBus02.Size = new System.Drawing.Size ( 91,  36 );
            this.m_button_SearchModBus02.TabIndex = 19;
            this.m_button_SearchModBus02.Text = "D01D2系列";
            this.m_button_SearchModBus02.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_button_SearchModBus02.UseVisualStyleBackColor = true;
            this.m_button_SearchModBus02.Click += new System.EventHandler(this.m_button_SearchModBus02_Click);
            // 
            // FormD01PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F,  12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size ( 796,  516 );
            this.Controls.Add(this.m_button_SearchModBus02);
            this.Controls.Add ( this.m_button_SearchD01h );
            this.Controls.Add ( this.m_button_SearchModBus );
            this.Controls.Add ( this.linkLabel1 );
            this.Controls.Add ( this.m_Edit_AddrModule );
            this.Controls.Add ( this.label4 );
            this.Controls.Add ( this.label3 );
            this.Controls.Add ( this.label2 );
            this.Controls.Add ( this.m_Edit_MainCalCom );
            this.Controls.Add ( this.label1 );
            this.Controls.Add ( this.m_pictureBox_Icon );
            this.Controls.Add ( this.m_listView_main );
            this.Controls.Add ( this.m_progressBar_Main );
            this.Controls.Add ( this.m_button_Exit );
            this.Controls.Add ( this.m_button_Search );
            this.Controls.Add ( this.m_button_SetCom );
            this.Controls.Add ( this.groupBox1 );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject ( "$this.Icon" ) ) );
            this.Name = "FormD01PMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "D01校准测试";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler ( this.FormD01PMain_FormClosed );
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Icon)).EndInit ( );
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
