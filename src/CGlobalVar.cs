using System;


namespace D01校准测试
{
    /// <summary>
    /// Process-wide shared state. Each form below is created once when this type is first used and
    /// is reused by every later ShowDialog, so its fields persist between openings.
    /// </summary>
    class CGlobalVar
    {
        public const float PI = 3.1415927f;  //圆周率
        public const int TIME_OUT = 500; //每条命令的超时时间

        //////////////////////////
        //通讯协议
        public const byte START_CODE = 0x68;
        public const byte MODE_CODE = 0x03;
        public const byte END_CODE = 0x16;

        //////////////////////////
        //全局变量
        /// <summary>
        /// Port settings as text: port name, baud rate and parity name. They are filled from
        /// SetCom.ini or from the port dialog.
        /// </summary>
        public static string stic_strCom = "COM1";
        public static string stic_strBps = "9600";
        public static string stic_strParity = "None";
        

        public static CComunication m_SerialComu = new CComunication ( );
        /// <summary>
        /// Address of the module being worked on. It is set before each calibration window is
        /// shown.
        /// </summary>
        public static UInt16 ADDR = 1;
        public static TransformerCmd mTranCmd= new TransformerCmd ( );

        /// <summary>
        /// Each window is created once, when this class is first touched; closing a window opened
        /// with Show disposes it, so hide it instead if it will be reused.
        /// </summary>
        public static FormChgComu FrmChgComu = new FormChgComu ( );
        public static FormChgComu02 FrmChgComu02 = new FormChgComu02 ( );
        public static FormCalA FrmCalA = new FormCalA ( );
        /// <summary>
        /// This is a second, separate FormCalD instance that does not share state with FrmCalD.
        /// </summary>
        public static FormCalD FrmCal = new FormCalD ( );
        public static FormCalD FrmCalD = new FormCalD ( );
        public static FormHand FrmHand = new FormHand ( );
        public static FormCalD02 FrmCalD02 = new FormCalD02();
    }
}
