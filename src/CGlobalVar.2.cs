using System;

namespace D01校准测试
{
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
        public static string stic_strCom = "COM1";
        public static string stic_strBps = "9600";
        public static string stic_strParity = "None";
        public static CComunication m_SerialComu = new CComunication();
        
        public static UInt16 ADDR = 1;

        /// <summary>
        /// Each window is created once, when this class is first touched; closing a window opened
        /// with Show disposes it, so hide it instead if it will be reused.
        /// </summary>
        public static FormCalA FrmCalA = new FormCalA();
        public static FormCalD FrmCalD = new FormCalD();
        public static FormCalD02 FrmCalD02 = new FormCalD02();
        /// <summary>
        /// This is a second, separate FormCalD instance that does not share state with FrmCalD.
        /// </summary>
        public static FormCalD FrmCal = new FormCalD();
        public static FormHand FrmHand = new FormHand();
        public static FormChgComu FrmChgComu = new FormChgComu();
        public static FormChgComu02 FrmChgComu02 = new FormChgComu02();
    }
}
