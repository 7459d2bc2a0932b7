/*
 * Port settings dialog backed by SetCom.ini. The constructor preselects the saved port. OK copies
 * the chosen port, rate and parity into CGlobalVar and the file, then reinitialises the shared
 * port. Cancel reloads the globals from the file. FormD01PMain reopens the port only when the
 * dialog result is OK.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace D01校准测试
{
    public partial class FormSetCom : Form
    {
        public FormSetCom ( )
        {
            InitializeComponent ( );
            string strIniPath;
            strIniPath = System.Windows.Forms.Application.StartupPath + "\\SetCom.ini";
            // Only the port choice is restored; rate and parity keep the designer's 9600 and None
            // text. An empty or unknown saved port returns early, leaving the port combo as
            // designed.
            if ( File.Exists ( strIniPath ) )
            {
                string strTmp;
                strTmp = OperateIniFile.ReadIniData ( "串口配置",  "COM",  "",  strIniPath );
                if ( strTmp == string.Empty )
                {
                    return;
                }

                switch ( strTmp )
                {
                    case "COM1":
                        m_combo_Com.SelectedIndex = 0;
                        break;

                    case "COM2":
                        m_combo_Com.SelectedIndex = 1;
                        break;

                    case "COM3":
                        m_combo_Com.SelectedIndex = 2;
                        break;

                    case "COM4":
                        m_combo_Com.SelectedIndex = 3;
                        break;
                    case "COM5":
                        m_combo_Com.SelectedIndex = 4;
                        break;
                    case "COM6":
                        m_combo_Com.SelectedIndex = 5;
                        break;

                    default:
                        return;
                }

            }
            else
            {
                // An empty file is created when none exists, because WriteIniData refuses a
                // missing file and OK could then save nothing.
                FileStream fs1 = new FileStream ( strIniPath,  FileMode.Create );
                fs1.Close ( );
            }

        }
        /// <summary>
        /// Cancel reloads the globals from the file, dropping nothing that was saved. An entry that
        /// is missing keeps the global's current value.
        /// </summary>
        private void m_button_Cancel_Click ( object sender,  EventArgs e )
        {

            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\SetCom.ini";
            CGlobalVar.stic_strBps = OperateIniFile.ReadIniData ( "串口配置",  "Bps",  CGlobalVar.stic_strBps,  strIniPath );
            CGlobalVar.stic_strParity = OperateIniFile.ReadIniData ( "串口配置",  "奇偶校验",  CGlobalVar.stic_strParity,  strIniPath );
            CGlobalVar.stic_strCom = OperateIniFile.ReadIniData ( "串口配置",  "COM",  CGlobalVar.stic_strCom,  strIniPath );

            DialogResult = DialogResult.Cancel;
            Close ( );
        }

        private void m_SaveIni ( )
        {

            string strIniPath;
            strIniPath = System.Windows.Forms.Application.StartupPath + "\\SetCom.ini";
            // Each setting is saved only when an item is selected from its list. Text typed into a
            // combo without a selection leaves that global and its file entry unchanged.
            if ( m_combo_Com.SelectedIndex >= 0 )
            {
                CGlobalVar.stic_strCom = m_combo_Com.SelectedItem.ToString ( ).Trim ( );
                OperateIniFile.WriteIniData ( "串口配置",  "COM",  CGlobalVar.stic_strCom,  strIniPath );
            }

            if ( m_combo_BPS.SelectedIndex >= 0 )
            {
                CGlobalVar.stic_strBps = m_combo_BPS.SelectedItem.ToString ( ).Trim ( );
                OperateIniFile.WriteIniData ( "串口配置",  "Bps",  CGlobalVar.stic_strBps,  strIniPath );
            }

            if ( m_combo_CheckOut.SelectedIndex >= 0 )
            {
                CGlobalVar.stic_strParity = m_combo_CheckOut.SelectedItem.ToString ( ).Trim ( );
                OperateIniFile.WriteIniData ( "串口配置",  "奇偶校验",  CGlobalVar.stic_strParity,  strIniPath );
            }
        }

        private void m_button_OK_Click ( object sender,  EventArgs e )
        {
            m_SaveIni ( );

            uint nBps;
            // stic_strBps holds digits here: the start, Cancel and the list keep it a listed rate.
            nBps = Convert.ToUInt32 ( CGlobalVar.stic_strBps );
            // The result is OK only when InstialCom accepts the new settings. Otherwise it is
            // Cancel, although the globals and the file already hold the new values.
            if ( CGlobalVar.m_SerialComu.InstialCom ( CGlobalVar.stic_strCom,  nBps,  CGlobalVar.stic_strParity ) )
            {
                DialogResult = DialogResult.OK;
                Close ( );
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                Close ( );
            }
        }
    }
}
