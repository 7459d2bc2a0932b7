using System;


namespace D01校准测试
{
    /// <summary>
    /// Process-wide shared state. Each form below is created once when this type is first used and
    /// is reused by every later ShowDialog, so its fields persist between openings.
    /// </summary>
    class CGlobalVar
    {
        public static frmComuSet FrmChgComu = new frmComuSet ( );
        public static frmComuSet02 FrmChgComu02 = new frmComuSet02 ( );
        public static frmCal FrmCalA = new frmCal ( );
        public static frmD01P FrmCal = new frmD01P ( );
        public static frmD01D FrmCalD = new frmD01D ( );
        public static frmD01Hand FrmHand = new frmD01Hand ( );
        public static frmD02 FrmCalD02 = new frmD02();
        /// <summary>
        /// Port settings as text: port name, baud rate and parity name. They are filled from
        /// SetCom.ini or from the port dialog.
        /// </summary>
        public static string stic_strCom;
        public static string stic_strBps;
        public static string stic_strParity;
        

        public static SerialCom m_SerialComu = new SerialCom ( );
        /// <summary>
        /// Address of the module being worked on. It is set before each calibration window is
        /// shown.
        /// </summary>
        public static UInt16 ADDR = 0;
        public static TransformerCmd mTranCmd= new TransformerCmd ( );
    }
}
