/*
 * Main window that finds one calibration module on the serial port and opens the matching
 * calibration dialog for it. Start-up loads port, rate and parity from SetCom.ini into the
 * CGlobalVar strings and opens the shared CComunication port. The port dialog and the two
 * change-communication forms reopen that port later. Each search button polls up to ten addresses
 * upward from the typed start address, using either D01 frames through m_SendCmd or Modbus frames
 * through m_SendModbus. On the first valid reply, the D01 searches and the first Modbus search
 * hand off to an AddMembers method, which reads the model text with further queries and fills the
 * single list row. Search loops and AddMembers methods share m_nSearchAddr and the shared send and
 * receive buffers, all on the UI thread. Double-clicking the row stores its address in
 * CGlobalVar.ADDR and opens the dialog for its model.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace D01校准测试
{
    public partial class FormD01PMain : Form
    {

        /// <summary>
        /// Address being polled. It is set from the start-address box when a search begins and
        /// raised by one for each address with no valid reply. AddMembers, AddMembersModbus and
        /// AddMembersHand read it again to address their follow-up queries and to fill the address
        /// column, so it must still hold the hit address when they run.
        /// </summary>
        private int m_nSearchAddr;
        

        public FormD01PMain ( )
        {
            InitializeComponent ( );

            string strIniPath;
            strIniPath = System.Windows.Forms.Application.StartupPath + "\\SetCom.ini";

            string strTmp;
            // ReadIniData returns an empty string when the file is missing and, with the empty
            // default passed here, when the key is absent. In either case the CGlobalVar default
            // (COM1, 9600, None) is kept.
            strTmp = OperateIniFile.ReadIniData ( "串口配置",  "COM",  "",  strIniPath );
            if ( strTmp != string.Empty )
            {
                CGlobalVar.stic_strCom = strTmp;
            }
            strTmp = OperateIniFile.ReadIniData ( "串口配置",  "Bps",  "",  strIniPath );
            if ( strTmp != string.Empty )
            {
                CGlobalVar.stic_strBps = strTmp;
            }
            // The parity entry uses the key 奇偶校验, the same key FormSetCom writes.
            strTmp = OperateIniFile.ReadIniData ( "串口配置",  "奇偶校验",  "",  strIniPath );
            if ( strTmp != string.Empty )
            {
                CGlobalVar.stic_strParity = strTmp;
            }

            // OpenCom works from the CGlobalVar strings just set. The box then shows port, rate
            // and parity joined by full-width colons, for example COM3：9600：None, or the
            // open-failure text.
            if ( CGlobalVar.m_SerialComu.OpenCom ( ) )
            {
                m_Edit_MainCalCom.Text = CGlobalVar.stic_strCom + "：" + CGlobalVar.stic_strBps + "：" + CGlobalVar.stic_strParity;
            }
            else
            {
                m_Edit_MainCalCom.Text = "串口打开失败！";
            }

            // The handlers are attached to the shared form instances held in CGlobalVar. Whenever
            // those forms raise their events, the port is reopened with the current globals and
            // the text box is refreshed.
            CGlobalVar.FrmChgComu.ComuParamMessageEvent += new RefreshMessageEventHandler ( RfhComuParm );
            CGlobalVar.FrmChgComu02.ComuParamMessageEvent2 += new RefreshMessageEventHandler ( RfhComuParm2 );
        }

        /// <summary>
        /// Handler for FrmChgComu's ComuParamMessageEvent. It reopens the port from the current
        /// CGlobalVar settings and shows either the settings or the failure text.
        /// </summary>
        private void RfhComuParm ( )
        {
            if ( CGlobalVar.m_SerialComu.OpenCom ( ) )
            {
                m_Edit_MainCalCom.Text = CGlobalVar.stic_strCom + "：" + CGlobalVar.stic_strBps + "：" + CGlobalVar.stic_strParity;
            }
            else
            {
                m_Edit_MainCalCom.Text = "串口打开失败！";
            }
        }

        /// <summary>
        /// Same steps as RfhComuParm, attached to FrmChgComu02's ComuParamMessageEvent2.
        /// </summary>
        private void RfhComuParm2 ( )
        {
            if ( CGlobalVar.m_SerialComu.OpenCom ( ) )
            {
                m_Edit_MainCalCom.Text = CGlobalVar.stic_strCom + "：" + CGlobalVar.stic_strBps + "：" + CGlobalVar.stic_strParity;
            }
            else
            {
                m_Edit_MainCalCom.Text = "串口打开失败！";
            }
        }

        /// <summary>
        /// On OK, FormSetCom has already saved the settings and called InstialCom. This handler
        /// then reopens the port only when the dialog returns OK, so Cancel or a failed InstialCom
        /// leaves the port and the text box as they were.
        /// </summary>
        private void m_button_SetCom_Click ( object sender,  EventArgs e )
        {
            FormSetCom frmTmp = new FormSetCom ( );
            DialogResult rslt;
            rslt = frmTmp.ShowDialog ( );
            if ( rslt == DialogResult.OK )
            {
                if ( CGlobalVar.m_SerialComu.OpenCom ( ) )
                {
                    m_Edit_MainCalCom.Text = CGlobalVar.stic_strCom + "：" + CGlobalVar.stic_strBps + "：" + CGlobalVar.stic_strParity;
                }
                else
                {
                    m_Edit_MainCalCom.Text = "串口打开失败！";
                }
            }
        }

        private void m_button_Exit_Click ( object sender,  EventArgs e )
        {
            Close ( );
        }

        /// <summary>
        /// Picks the calibration dialog from the model text in column 1. Before opening it, column
        /// 3 (the decimal address a search wrote) is stored in CGlobalVar.ADDR. A model text
        /// matching none of the cases does nothing.
        /// </summary>
        private void m_listView_main_MouseDoubleClick ( object sender,  MouseEventArgs e )
        {
            if ( m_listView_main.SelectedItems [ 0 ].SubItems [ 1 ].Text == "D01D" )
            {
                CGlobalVar.ADDR = Convert.ToUInt16 ( m_listView_main.SelectedItems [ 0 ].SubItems [ 3 ].Text.Trim ( ) );
                // The dialogs are single shared instances from CGlobalVar, shown modally. D01D
                // opens FrmCalD and D01PA opens FrmCal, two separate FormCalD objects.
                CGlobalVar.FrmCalD.ShowDialog ( );
            }
            else if ( m_listView_main.SelectedItems [ 0 ].SubItems [ 1 ].Text == "D01A" )
            {
                CGlobalVar.ADDR = Convert.ToUInt16 ( m_listView_main.SelectedItems [ 0 ].SubItems [ 3 ].Text.Trim ( ) );
                CGlobalVar.FrmCalA.ShowDialog ( );
            }
            else if ( m_listView_main.SelectedItems [ 0 ].SubItems [ 1 ].Text == "D01PA" )
            {
                CGlobalVar.ADDR = Convert.ToUInt16 ( m_listView_main.SelectedItems [ 0 ].SubItems [ 3 ].Text.Trim ( ) );
                CGlobalVar.FrmCal.ShowDialog ( );
            }
            else if ( m_listView_main.SelectedItems [ 0 ].SubItems [ 1 ].Text == "D01H" )
            {
                CGlobalVar.ADDR = Convert.ToUInt16 ( m_listView_main.SelectedItems [ 0 ].SubItems [ 3 ].Text.Trim ( ) );
                CGlobalVar.FrmHand.ShowDialog ( );
            }
            else if ( m_listView_main.SelectedItems[0].SubItems[1].Text == "BH1752" )
            {
                CGlobalVar.ADDR = Convert.ToUInt16(m_listView_main.SelectedItems[0].SubItems[3].Text.Trim());
                CGlobalVar.FrmCalD02.ShowDialog();
            }
            
        }

        /// <summary>
        /// D01A search. For each of up to ten addresses it sends command code 20 with data bytes
        /// 0,1 and waits 100 ms for a reply. The first address that answers goes to AddMembers, and
        /// the search ends there.
        /// </summary>
        private void m_button_Search_Click ( object sender,  EventArgs e )
        {

            // With the port closed, the click does nothing and shows no message.
            if ( !CGlobalVar.m_SerialComu.m_SerialMain.IsOpen )
            {
                return;
            }
            // Dropping stale input keeps an earlier reply from being taken as the first address's
            // answer.
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer ( );
            m_progressBar_Main.Value = 0;

            int nRtn;
            // Non-numeric text throws here, before any frame is sent. The start address is not
            // range-checked.
            m_nSearchAddr = Convert.ToInt32 ( m_Edit_AddrModule.Text.Trim ( ) );
            int nCode=0;

            for ( int i = 0; i < 10; i++ )
            {
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear ( );
                // The address goes out as two bytes. For example, 300 gives AddrL 44 (0x2C) and
                // AddrH 1.
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte) ( m_nSearchAddr );
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte) ( m_nSearchAddr >> 8 );
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 20;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 0 );
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 1 );

                // A failed write stops the whole search with an error instead of moving on to the
                // next address.
                if(!CGlobalVar.m_SerialComu.WriteCmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The fixed 100 ms pause gives the module time to answer. A single Read then takes
                // whatever has arrived, up to 60 bytes, into pRecvBuf. The pauses block the
                // window: ten misses cost at least one second.
                Thread.Sleep ( 100 );
                try
                {
                    nRtn = CGlobalVar.m_SerialComu.m_SerialMain.Read ( CGlobalVar.m_SerialComu.pRecvBuf,  0,  60 );
                    // RecvCmd decides whether the received bytes form a valid reply. When it
                    // returns false, the address counts as empty.
                    if ( CGlobalVar.m_SerialComu.RecvCmd ( ) )
                    {
                        try
                        {
                            // The two reply data bytes form a 16-bit code, low byte first. For
                            // example, data[0] = 0x95 and data[1] = 0x59 give 0x5995, the only
                            // value AddMembers accepts. Fewer than two data bytes, or any
                            // exception thrown inside AddMembers, ends the search with the
                            // read-failure message.
                            nCode = ( UInt16 ) ( ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 1 ] << 8 ) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 0 ] );
                            AddMembers ( nCode );
                            // Returning here stops the search at the first responding address,
                            // whatever AddMembers then finds.
                            return;
                        }
                        catch
                        {
                            MessageBox.Show ( "读指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                            return;
                        }
                        

                    }
                    
                }
                catch
                {
                }

                // Exceptions from Read or RecvCmd land in the empty catch above. A silent or
                // garbled address is therefore skipped just like one with no valid reply.
                m_nSearchAddr++;
                // Each skipped address adds 10, so ten misses bring the bar to 100, its default
                // maximum.
                m_progressBar_Main.Value += 10;
                
            }

            // Reached only when none of the ten addresses gave a valid reply.
            MessageBox.Show ( "搜索完毕，未找到指定模块！",  "提示",  MessageBoxButtons.OK,  MessageBoxIcon.Information );
        }

        /// <summary>
        /// Closing the shared port ends the serial session. Any exception is swallowed so the
        /// window closes regardless.
        /// </summary>
        private void FormD01PMain_FormClosed ( object sender,  FormClosedEventArgs e )
        {
            try
            {
                CGlobalVar.m_SerialComu.m_SerialMain.Close ( );
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the model name of the module at m_nSearchAddr with three D01 queries: data 2,1,
        /// then 4,1, then 6,1. Each reply gives two bytes, which are cast to characters, and the
        /// result is shown as the single list row. Every failing step shows a message and returns;
        /// the list is cleared only after all three replies succeed.
        /// </summary>
        private void AddMembers(int nCode)
        {
            string str;

            str = "";
            // A code other than 0x5995 stops here with an error, before any further query is sent.
            if ( nCode != 0x5995 )
            {
                MessageBox.Show ( "模块编码错误！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            // The shared send buffer is cleared and refilled for each query because the probe left
            // its own data bytes in it.
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear ( );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte) ( m_nSearchAddr );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte) ( m_nSearchAddr >> 8 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 20;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 2 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 1 );

            // The bar is reset to 0 for the name queries and set to 100 only once the row is
            // filled.
            m_progressBar_Main.Value = 0;
            if ( !CGlobalVar.m_SerialComu.WriteCmd ( ) )
            {
                MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            int i;
            Thread.Sleep ( 100 );
            // Unlike the search loop, the reply is taken by ReadCmd with no separate port Read,
            // after the same fixed 100 ms pause.
            if ( CGlobalVar.m_SerialComu.ReadCmd ( ) )
            {
                char chTmp;
                UInt16 uiTmp;
                // Each data byte becomes one character by its numeric value. This reply gives
                // characters one and two; the next two replies add characters three to six.
                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 0 ] );
                chTmp = (char) uiTmp;
                str = chTmp.ToString ( );

                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 1 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );
            }
            else
            {
                // A failed read of any name reply aborts the method, so no partial name is ever
                // shown.
                MessageBox.Show ( "指令发送失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear ( );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte) ( m_nSearchAddr );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte) ( m_nSearchAddr >> 8 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 20;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 4 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 1 );
            if ( !CGlobalVar.m_SerialComu.WriteCmd ( ) )
            {
                MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            Thread.Sleep ( 100 );
            if ( CGlobalVar.m_SerialComu.ReadCmd ( ) )
            {
                char chTmp;
                UInt16 uiTmp;
                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 0 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );

                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 1 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );
            }
            else
            {
                MessageBox.Show ( "指令发送失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear ( );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte) ( m_nSearchAddr );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte) ( m_nSearchAddr >> 8 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 20;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 6 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 1 );

            m_progressBar_Main.Value = 0;
            if ( !CGlobalVar.m_SerialComu.WriteCmd ( ) )
            {
                MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            Thread.Sleep ( 100 );
            if ( CGlobalVar.m_SerialComu.ReadCmd ( ) )
            {
                char chTmp;
                UInt16 uiTmp;
                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 0 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );

                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 1 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );
            }
            else
            {
                MessageBox.Show ( "指令发送失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            if ( nCode == 0x5995 )
            {
                // Only one row is ever shown: the list is cleared and row 001 is rebuilt for this
                // module.
                m_listView_main.Items.Clear ( );
                m_listView_main.Items.Add ( "001" );

                // Four empty sub-items are added so indices 1 to 4 exist for the model, name,
                // address and description columns.
                for (i = 1; i < 5; i++ )
                {
                    m_listView_main.Items [ 0 ].SubItems.Add ( "" );
                }

                // Trim drops surrounding whitespace from the six characters, so a padded name can
                // still match. A name matching none of the cases below still fills model and
                // address but leaves name and description empty.
                str = str.Trim ( );
                m_listView_main.Items [ 0 ].SubItems [ 1 ].Text = str;
                // The address is written in decimal because the double-click handler parses it
                // back with Convert.ToUInt16.
                m_listView_main.Items[0].SubItems[3].Text = string.Format("{0:d}", m_nSearchAddr);
                if ( str == "D01A" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01型电流输出模块";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "该模块只输出4-20mA电流";
                }
                else if ( str == "D01D" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01型数字输出模块";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "该模块只输出数字值，协议为ModBusRTU";
                }
                else if ( str == "D01PA" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01型数字电流输出模块";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "该模块可输出4-20mA电流和数字值，协议为ModBusRTU";
                }
                else if ( str == "D01H" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01H手持式校准设备";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "用于D01系列电流输出型变送器";
                }
            }
            else
            {
                MessageBox.Show ( "错误的模块编号！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            m_progressBar_Main .Value = 100;
            MessageBox.Show ( "搜索完毕！",  "提示",  MessageBoxButtons.OK,  MessageBoxIcon.Information );
        }
        /// <summary>
        /// Modbus search. Each of up to ten addresses gets a six-byte request: the address,
        /// function code 3, then bytes 0, 19, 1, 0. The first valid reply goes to AddMembersModbus.
        /// </summary>
        private void m_button_SearchModBus_Click ( object sender,  EventArgs e )
        {
            if ( !CGlobalVar.m_SerialComu.m_SerialMain.IsOpen )
            {
                return;
            }
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer ( );
            m_progressBar_Main.Value = 0;

            int nRtn;
            m_nSearchAddr = Convert.ToInt32 ( m_Edit_AddrModule.Text.Trim ( ) );
            int nCode=0;

            for ( int i = 0; i < 10; i++ )
            {
                // CGlobalVar.ADDR follows the polled address, so after a hit it already holds the
                // found module's address.
                CGlobalVar.ADDR = (UInt16) m_nSearchAddr;
                // Only the low byte of the address is sent, so a start address of 300 goes out as
                // 44.
                CGlobalVar.m_SerialComu.m_SendModbus [ 0 ] = (byte) ( m_nSearchAddr );
                CGlobalVar.m_SerialComu.m_SendModbus [ 1 ] = 3;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 19;
                CGlobalVar.m_SerialComu.m_SendModbus [ 4 ] = 1;
                CGlobalVar.m_SerialComu.m_SendModbus [ 5 ] = 0;
                // The lengths are stored in CComunication fields: 6 request bytes, and a 5-byte
                // expected reply whose bytes 3 and 4 are read below.
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
                if ( !CGlobalVar.m_SerialComu.Write485Cmd ( ) )
                {
                    MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                    return;
                }

                Thread.Sleep ( 100 );
                try
                {
                    nRtn = CGlobalVar.m_SerialComu.m_SerialMain.Read ( CGlobalVar.m_SerialComu.pRecvBuf,  0,  60 );
                    // RecvModbus decides whether pRecvBuf holds a valid reply. False, or an
                    // exception caught below, moves on to the next address.
                    if ( CGlobalVar.m_SerialComu.RecvModbus ( ) )
                    {
                        try
                        {
                            // In the Modbus code the high byte comes first. For example,
                            // m_RecvModbus[3] = 0x59 and [4] = 0x95 give 0x5995, the same value
                            // the D01 search builds low byte first.
                            nCode = ( UInt16 ) ((CGlobalVar.m_SerialComu.m_RecvModbus[3] << 8) + CGlobalVar.m_SerialComu.m_RecvModbus [ 4 ] );
                            AddMembersModbus ( nCode );
                            return;
                        }
                        catch
                        {
                            MessageBox.Show ( "读指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                            return;
                        }
                        

                    }
                    
                }
                catch
                {
                }

                m_nSearchAddr++;
                m_progressBar_Main.Value += 10;
            }

            MessageBox.Show ( "搜索完毕，未找到指定模块！",  "提示",  MessageBoxButtons.OK,  MessageBoxIcon.Information );
        }

        /// <summary>
        /// Modbus counterpart of AddMembers. Three requests differ only in their last byte (2, 4,
        /// 6). Each reply is read by ReadMoudbus and gives two bytes, appended as characters, and
        /// the six-character name fills the list row.
        /// </summary>
        private void AddMembersModbus(int nCode)
        {
            string str;

            str = "";
            if ( nCode != 0x5995 )
            {
                MessageBox.Show ( "模块编码错误！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            // The request reuses the search frame with only the last byte changed, and the
            // expected reply length stays 5.
            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(m_nSearchAddr);
                CGlobalVar.m_SerialComu.m_SendModbus [ 1 ] = 3;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 19;
                CGlobalVar.m_SerialComu.m_SendModbus [ 4 ] = 1;
                CGlobalVar.m_SerialComu.m_SendModbus [ 5 ] = 2;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            if ( !CGlobalVar.m_SerialComu.Write485Cmd ( ) )
            {
                MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            int i;
            Thread.Sleep ( 100 );
            if ( CGlobalVar.m_SerialComu.ReadMoudbus ( ) )
            {
                char chTmp;
                UInt16 uiTmp;
                // Within each reply, byte 4 is appended before byte 3, the reverse of the byte
                // order used for the code.
                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvModbus [ 4 ] );
                chTmp = (char) uiTmp;
                str = chTmp.ToString ( );

                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvModbus [ 3 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );
            }
            else
            {
                MessageBox.Show ( "指令发送失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(m_nSearchAddr);
                CGlobalVar.m_SerialComu.m_SendModbus [ 1 ] = 3;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 19;
                CGlobalVar.m_SerialComu.m_SendModbus [ 4 ] = 1;
                CGlobalVar.m_SerialComu.m_SendModbus [ 5 ] = 4;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            if ( !CGlobalVar.m_SerialComu.Write485Cmd ( ) )
            {
                MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            Thread.Sleep ( 100 );
            if ( CGlobalVar.m_SerialComu.ReadMoudbus ( ) )
            {
                char chTmp;
                UInt16 uiTmp;
                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvModbus [ 4 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );

                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvModbus [ 3 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );
            }
            else
            {
                MessageBox.Show ( "指令发送失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(m_nSearchAddr);
                CGlobalVar.m_SerialComu.m_SendModbus [ 1 ] = 3;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 19;
                CGlobalVar.m_SerialComu.m_SendModbus [ 4 ] = 1;
                CGlobalVar.m_SerialComu.m_SendModbus [ 5 ] = 6;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
            CGlobalVar.m_SerialComu.m_nRecvModLenth = 5;
            if ( !CGlobalVar.m_SerialComu.Write485Cmd ( ) )
            {
                MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            Thread.Sleep ( 100 );
            if ( CGlobalVar.m_SerialComu.ReadMoudbus ( ) )
            {
                char chTmp;
                UInt16 uiTmp;
                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvModbus [ 4 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );

                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvModbus [ 3 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );
            }
            else
            {
                MessageBox.Show ( "指令发送失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            if ( nCode == 0x5995 )
            {
                // Same single-row rebuild as in AddMembers. The list is untouched if any of the
                // three requests failed.
                m_listView_main.Items.Clear ( );
                m_listView_main.Items.Add ( "001" );

                for (i = 1; i < 5; i++ )
                {
                    m_listView_main.Items [ 0 ].SubItems.Add ( "" );
                }

                str = str.Trim ( );
                m_listView_main.Items [ 0 ].SubItems [ 1 ].Text = str;
                m_listView_main.Items [ 0 ].SubItems [ 3 ].Text = string.Format ( "{0:d}",  m_nSearchAddr );
                // There is no D01H case here, so such a name would get only model and address.
                if ( str == "D01A" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01型电流输出模块";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "该模块只输出4-20mA电流";
                }
                else if ( str == "D01D" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01型数字输出模块";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "该模块只输出数字值，协议为ModBusRTU";
                }
                else if ( str == "D01PA" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01型数字电流输出模块";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "该模块可输出4-20mA电流和数字值，协议为ModBusRTU";
                }
            }
            else
            {
                MessageBox.Show ( "错误的模块编号！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            m_progressBar_Main .Value = 100;
            MessageBox.Show ( "搜索完毕！",  "提示",  MessageBoxButtons.OK,  MessageBoxIcon.Information );
        }

        /// <summary>
        /// Same steps as AddMembers, but the second data byte is 2 instead of 1 in each name query
        /// (2,2, then 4,2, then 6,2). Used after a D01H search.
        /// </summary>
        private void AddMembersHand(int nCode)
        {
            string str;

            str = "";
            if ( nCode != 0x5995 )
            {
                MessageBox.Show ( "模块编码错误！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear ( );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte) ( m_nSearchAddr );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte) ( m_nSearchAddr >> 8 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 20;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 2 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 2 );

            m_progressBar_Main.Value = 0;
            if ( !CGlobalVar.m_SerialComu.WriteCmd ( ) )
            {
                MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            int i;
            Thread.Sleep ( 100 );
            // Replies are read with ReadCmd and turned into characters byte by byte, as in
            // AddMembers.
            if ( CGlobalVar.m_SerialComu.ReadCmd ( ) )
            {
                char chTmp;
                UInt16 uiTmp;
                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 0 ] );
                chTmp = (char) uiTmp;
                str = chTmp.ToString ( );

                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 1 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );
            }
            else
            {
                MessageBox.Show ( "指令发送失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear ( );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte) ( m_nSearchAddr );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte) ( m_nSearchAddr >> 8 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 20;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 4 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 2 );
            if ( !CGlobalVar.m_SerialComu.WriteCmd ( ) )
            {
                MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            Thread.Sleep ( 100 );
            if ( CGlobalVar.m_SerialComu.ReadCmd ( ) )
            {
                char chTmp;
                UInt16 uiTmp;
                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 0 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );

                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 1 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );
            }
            else
            {
                MessageBox.Show ( "指令发送失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear ( );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte) ( m_nSearchAddr );
            CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte) ( m_nSearchAddr >> 8 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 20;
            CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 6 );
            CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 2 );

            m_progressBar_Main.Value = 0;
            if ( !CGlobalVar.m_SerialComu.WriteCmd ( ) )
            {
                MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            Thread.Sleep ( 100 );
            if ( CGlobalVar.m_SerialComu.ReadCmd ( ) )
            {
                char chTmp;
                UInt16 uiTmp;
                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 0 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );

                uiTmp = Convert.ToUInt16 ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 1 ] );
                chTmp = (char) uiTmp;
                str += chTmp.ToString ( );
            }
            else
            {
                MessageBox.Show ( "指令发送失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            if ( nCode == 0x5995 )
            {
                m_listView_main.Items.Clear ( );
                m_listView_main.Items.Add ( "001" );

                for ( i = 1; i < 5; i++ )
                {
                    m_listView_main.Items [ 0 ].SubItems.Add ( "" );
                }

                // Unlike AddMembersModbus, this list also recognises D01H.
                str = str.Trim ( );
                m_listView_main.Items [ 0 ].SubItems [ 1 ].Text = str;
                m_listView_main.Items[0].SubItems[3].Text = string.Format("{0:d}", m_nSearchAddr);
                if ( str == "D01A" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01型电流输出模块";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "该模块只输出4-20mA电流";
                }
                else if ( str == "D01D" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01型数字输出模块";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "该模块只输出数字值，协议为ModBusRTU";
                }
                else if ( str == "D01PA" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01型数字电流输出模块";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "该模块可输出4-20mA电流和数字值，协议为ModBusRTU";
                }
                else if ( str == "D01H" )
                {
                    m_listView_main.Items[0].SubItems[2].Text = "D01H手持式校准设备";
                    m_listView_main.Items [ 0 ].SubItems [ 4 ].Text = "用于D01系列电流输出型变送器";
                }
            }
            else
            {
                MessageBox.Show ( "错误的模块编号！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                return;
            }

            m_progressBar_Main.Value = 100;
            MessageBox.Show ( "搜索完毕！",  "提示",  MessageBoxButtons.OK,  MessageBoxIcon.Information );
        }

        /// <summary>
        /// Same loop as the D01A search, except the probe carries data bytes 0,2 and a hit goes to
        /// AddMembersHand.
        /// </summary>
        private void m_button_SearchD01h_Click ( object sender,  EventArgs e )
        {
            if ( !CGlobalVar.m_SerialComu.m_SerialMain.IsOpen )
            {
                return;
            }
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer ( );
            m_progressBar_Main.Value = 0;

            int nRtn;
            m_nSearchAddr = Convert.ToInt32 ( m_Edit_AddrModule.Text.Trim ( ) );
            int nCode=0;

            for ( int i = 0; i < 10; i++ )
            {
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Clear ( );
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrL = (byte) ( m_nSearchAddr );
                CGlobalVar.m_SerialComu.m_SendCmd.m_AddrH = (byte) ( m_nSearchAddr >> 8 );
                CGlobalVar.m_SerialComu.m_SendCmd.m_CmdCode = 20;
                CGlobalVar.m_SerialComu.m_SendCmd.m_Length = 2;
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 0 );
                CGlobalVar.m_SerialComu.m_SendCmd.m_data.Add ( 2 );

                if ( !CGlobalVar.m_SerialComu.WriteCmd ( ) )
                {
                    MessageBox.Show ( "写指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                    return;
                }

                Thread.Sleep ( 100 );
                try
                {
                    nRtn = CGlobalVar.m_SerialComu.m_SerialMain.Read ( CGlobalVar.m_SerialComu.pRecvBuf,  0,  60 );
                    if ( CGlobalVar.m_SerialComu.RecvCmd ( ) )
                    {
                        try
                        {
                            // Same low-byte-first code as the D01A search, checked against 0x5995
                            // inside AddMembersHand.
                            nCode = ( UInt16 ) ( ( CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 1 ] << 8 ) + CGlobalVar.m_SerialComu.m_RecvCmd.m_data [ 0 ] );
                            AddMembersHand ( nCode );
                            return;
                        }
                        catch
                        {
                            MessageBox.Show ( "读指令失败！",  "错误",  MessageBoxButtons.OK,  MessageBoxIcon.Error );
                            return;
                        }
                        

                    }
                    
                }
                catch
                {
                }

                m_nSearchAddr++;
                m_progressBar_Main.Value += 10;
            }

            MessageBox.Show ( "搜索完毕，未找到指定模块！",  "提示",  MessageBoxButtons.OK,  MessageBoxIcon.Information );
        }

        /// <summary>
        /// Searches for modules that return their name to a single Modbus request: function code 3
        /// with bytes 0, 5, 0, 3. The six bytes at m_RecvModbus[3] to [8] become the model text
        /// directly, with no code check and no further queries.
        /// </summary>
        private void m_button_SearchModBus02_Click(object sender, EventArgs e)
        {
            ushort chTmp = 0;
            string str;

            if (!CGlobalVar.m_SerialComu.m_SerialMain.IsOpen)
            {
                return;
            }
            CGlobalVar.m_SerialComu.m_SerialMain.DiscardInBuffer();
            m_progressBar_Main.Value = 0;

            m_nSearchAddr = Convert.ToInt32(m_Edit_AddrModule.Text.Trim());

            for (int i = 0; i < 10; i++)
            {
                CGlobalVar.ADDR = (UInt16)m_nSearchAddr;
                CGlobalVar.m_SerialComu.m_SendModbus[0] = (byte)(m_nSearchAddr);
                CGlobalVar.m_SerialComu.m_SendModbus[1] = 3;
                CGlobalVar.m_SerialComu.m_SendModbus[2] = 0;
                CGlobalVar.m_SerialComu.m_SendModbus[3] = 5;
                CGlobalVar.m_SerialComu.m_SendModbus[4] = 0;
                CGlobalVar.m_SerialComu.m_SendModbus[5] = 3;
                CGlobalVar.m_SerialComu.m_nSendModLenth = 6;
                // Expected reply length 9: three leading bytes, then the six name bytes read at
                // indices 3 to 8.
                CGlobalVar.m_SerialComu.m_nRecvModLenth = 9;
                if (!CGlobalVar.m_SerialComu.Write485Cmd())
                {
                    MessageBox.Show("写指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Thread.Sleep(100);
                try
                {
                    int nRtn = CGlobalVar.m_SerialComu.m_SerialMain.Read(CGlobalVar.m_SerialComu.pRecvBuf, 0, 60);
                    if (CGlobalVar.m_SerialComu.RecvModbus())
                    {
                        chTmp = CGlobalVar.m_SerialComu.m_RecvModbus[3];
                        // Each byte is turned into one character by its numeric value, and the six
                        // characters are joined in index order.
                        str = string.Format("{0}", (char)chTmp);
                        chTmp = CGlobalVar.m_SerialComu.m_RecvModbus[4];
                        str += string.Format("{0}", (char)chTmp);
                        chTmp = CGlobalVar.m_SerialComu.m_RecvModbus[5];
                        str += string.Format("{0}", (char)chTmp);
                        chTmp = CGlobalVar.m_SerialComu.m_RecvModbus[6];
                        str += string.Format("{0}", (char)chTmp);
                        chTmp = CGlobalVar.m_SerialComu.m_RecvModbus[7];
                        str += string.Format("{0}", (char)chTmp);
                        chTmp = CGlobalVar.m_SerialComu.m_RecvModbus[8];
                        str += string.Format("{0}", (char)chTmp);

                        m_listView_main.Items.Clear();
                        m_listView_main.Items.Add("001");

                        // Reusing the outer loop variable i works only because this branch always
                        // returns below.
                        for (i = 1; i < 5; i++)
                        {
                            m_listView_main.Items[0].SubItems.Add("");
                        }

                        // Trim removes surrounding whitespace, so padded names can match the cases
                        // below. An unmatched name fills only model and address.
                        str = str.Trim();
                        m_listView_main.Items[0].SubItems[1].Text = str;
                        m_listView_main.Items[0].SubItems[3].Text = string.Format("{0:d}", m_nSearchAddr);
                        if (str == "D01A")
                        {
                            m_listView_main.Items[0].SubItems[2].Text = "D01型电流输出模块";
                            m_listView_main.Items[0].SubItems[4].Text = "该模块只输出4-20mA电流";
                        }
                        else if (str == "D01D")
                        {
                            m_listView_main.Items[0].SubItems[2].Text = "D01型数字输出模块";
                            m_listView_main.Items[0].SubItems[4].Text = "该模块只输出数字值，协议为ModBusRTU";
                        }
                        else if (str == "D01PA")
                        {
                            m_listView_main.Items[0].SubItems[2].Text = "D01型数字电流输出模块";
                            m_listView_main.Items[0].SubItems[4].Text = "该模块可输出4-20mA电流和数字值，协议为ModBusRTU";
                        }
                        else if (str == "BH1752")
                        {
                            m_listView_main.Items[0].SubItems[2].Text = "D02型数字电流输出模块";
                            m_listView_main.Items[0].SubItems[4].Text = "该模块只输出数字值，协议为ModBusRTU";
                        }
                        

                        m_progressBar_Main.Value = 100;
                        MessageBox.Show("搜索完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The search ends at the first address that gives a valid reply.
                        return;
                    }

                }
                catch
                {
                }

                // Exceptions from the read or the reply check fall into the empty catch, and the
                // search moves on, adding 10 to the bar.
                m_nSearchAddr++;
                m_progressBar_Main.Value += 10;
            }

            MessageBox.Show("搜索完毕，未找到指定模块！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        
    }
}
