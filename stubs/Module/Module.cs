// A stand-in for the D01-series module (D01A, D01D, D01PA, D01H, BH1752), for running and
// testing the program without hardware. It plays one module at one address: requests come in as
// raw bytes on standard input, replies go out on standard output. It is meant to be joined to the
// program's serial port by socat, for example
//     socat PTY,link=COM1,raw,echo=0 EXEC:"mono D01Module.exe D01A 3"
// Command line: D01Module.exe [MODEL] [ADDR]; MODEL is D01A, D01D, D01PA, D01H or BH1752
// (default D01A), ADDR the module address (default 1).
//
// It answers the framed protocol (68 AL AH 03 CC LL data CS 16) and Modbus RTU for any model;
// the Modbus register map is the BH1752 one for model BH1752 and the D01D one otherwise. Only
// what the program's forms send is answered; anything else, and anything for another address,
// gets no reply. Nothing but replies is written to standard output.
//
// The simulated sensor: m_nInput is the signal applied to the module, in the units of the
// pressure sent with the last sample request (the form's scaled pressure). Its AD count is
// AD_ZERO + AD_GAIN * m_nInput, counted on the +/-80mV range scale that the auto-range checks
// assume (500000 = full scale). The live value is m_nInput less the zero-drift correction,
// rescaled by the decimals set since the input was sampled. The input starts at 15000, or at the
// value of the environment variable D01_INPUT if set (for readings the 16-bit sample pressure
// cannot reach, such as the auto-range cases above 250000).

using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace D01Module
{
    class Module
    {
        //帧协议
        const byte START_CODE = 0x68;
        const byte MODE_CODE = 0x03;
        const byte END_CODE = 0x16;

        //模拟传感器：AD = AD_ZERO + AD_GAIN * 输入
        const int AD_ZERO = 1000;
        const int AD_GAIN = 4;

        //收到的字节在 50 ms 内没有凑成一帧就丢弃
        const int IDLE_MS = 50;

        string m_strName;              //型号，空格补足6个字符
        UInt16 m_nAddr;                //模块地址

        UInt16[] m_nParam = new UInt16[256];      //帧协议参数 P
        UInt16[] m_nReg = new UInt16[0x10000];    //Modbus 寄存器

        //所用寄存器表中的特殊寄存器
        int m_nRegAddr;      //地址
        int m_nRegDot;       //小数位数
        int m_nRegZero;      //零飘调整
        int m_nRegLive;      //实时测量值
        int m_nRegSample;    //采样（8字节写）
        int m_nRegAD;        //32位AD的高字，下一个是低字；-1 表示没有

        int m_nInput = 15000;  //当前输入信号（采样压力的单位）
        int m_nInputDot = 2;   //设定输入信号时的小数位数
        int m_nZero = 0;       //零飘调整记下的输入

        byte[] m_buf = new byte[1024];
        int m_nCount = 0;
        Stream m_out;

        static int Main(string[] args)
        {
            string strModel = args.Length > 0 ? args[0].Trim().ToUpper() : "D01A";
            UInt16 nAddr = 1;
            if ((strModel != "D01A" && strModel != "D01D" && strModel != "D01PA" && strModel != "D01H" && strModel != "BH1752")
                || (args.Length > 1 && !UInt16.TryParse(args[1], out nAddr)))
            {
                Console.Error.WriteLine("usage: D01Module.exe [D01A|D01D|D01PA|D01H|BH1752] [ADDR]");
                return 1;
            }
            Console.Error.WriteLine("D01Module: " + strModel + " at address " + nAddr);
            new Module(strModel, nAddr).Run();
            return 0;
        }

        Module(string strModel, UInt16 nAddr)
        {
            m_strName = strModel.PadRight(6);
            m_nAddr = nAddr;
            int.TryParse(Environment.GetEnvironmentVariable("D01_INPUT") ?? "15000", out m_nInput);

            //帧协议参数
            m_nParam[3] = 0;       //单位 MPa
            m_nParam[6] = 5;       //校准点数
            m_nParam[9] = 4;       //信号范围码 4 (+/-10mV)
            m_nParam[10] = 0;      //采样标志 / 手持式 Sam1
            m_nParam[11] = 25;     //Sam2
            m_nParam[12] = 50;     //Sam3
            m_nParam[13] = 75;     //Sam4
            m_nParam[14] = 100;    //Sam5
            for (int i = 0; i < 5; i++)
            {
                m_nParam[16 + i] = (UInt16)(4000 + 4000 * i);   //输出点 4..20 mA，单位 uA
            }
            m_nParam[21] = 906;    //4mA 计数
            m_nParam[22] = 4532;   //20mA 计数

            if (strModel == "BH1752")
            {
                m_nRegAddr = 0x0D;
                m_nRegDot = 0x1F;
                m_nRegZero = 0x41;
                m_nRegLive = 0x0104;
                m_nRegSample = 0x0201;
                m_nRegAD = -1;
                m_nReg[0x0F] = 3;       //波特率 9600
                m_nReg[0x44] = 0;       //无校验
                m_nReg[0x12] = 1;       //采样标志
                m_nReg[0x1D] = 30000;   //量程上限 300.00
                m_nReg[0x1E] = 0;       //量程下限 0
                m_nReg[0x1F] = 2;       //小数位数
                m_nReg[0x40] = 2;       //单位 MPa
                m_nReg[0x42] = 5;       //校准点数
                m_nReg[0x43] = 4;       //信号范围码
            }
            else
            {
                m_nRegAddr = 0x00;
                m_nRegDot = 0x03;
                m_nRegZero = 0x05;
                m_nRegLive = 0x04;
                m_nRegSample = 0x21;
                m_nRegAD = 0x15;
                m_nReg[0x01] = 3;       //波特率 9600
                m_nReg[0x02] = 2;       //单位 MPa
                m_nReg[0x03] = 2;       //小数位数
                m_nReg[0x06] = 0;       //无校验
                m_nReg[0x10] = 5;       //校准点数
                m_nReg[0x11] = 4;       //信号范围码
                m_nReg[0x12] = 1;       //采样标志
            }
        }

        //读标准输入，按帧处理；标准输入关闭时结束
        void Run()
        {
            m_out = Console.OpenStandardOutput();
            BlockingCollection<byte[]> queue = new BlockingCollection<byte[]>();
            Thread reader = new Thread(() =>
            {
                Stream input = Console.OpenStandardInput();
                byte[] b = new byte[512];
                while (true)
                {
                    int n;
                    try
                    {
                        n = input.Read(b, 0, b.Length);
                    }
                    catch
                    {
                        n = 0;
                    }
                    if (n <= 0)
                    {
                        break;
                    }
                    byte[] chunk = new byte[n];
                    Array.Copy(b, chunk, n);
                    queue.Add(chunk);
                }
                queue.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();

            while (true)
            {
                byte[] chunk;
                if (!queue.TryTake(out chunk, IDLE_MS))
                {
                    if (queue.IsCompleted)
                    {
                        return;
                    }
                    m_nCount = 0;   //半帧超时，丢弃
                    continue;
                }
                if (m_nCount + chunk.Length > m_buf.Length)
                {
                    m_nCount = 0;
                }
                Array.Copy(chunk, 0, m_buf, m_nCount, chunk.Length);
                m_nCount += chunk.Length;

                while (m_nCount > 0)
                {
                    int nUsed = Parse();
                    if (nUsed == 0)
                    {
                        break;
                    }
                    if (nUsed < 0)
                    {
                        nUsed = 1;   //不成帧，丢一个字节重新同步
                    }
                    Array.Copy(m_buf, nUsed, m_buf, 0, m_nCount - nUsed);
                    m_nCount -= nUsed;
                }
            }
        }

        //解析 m_buf[0] 起的一帧：返回用掉的字节数，0 表示等更多字节，-1 表示不成帧
        int Parse()
        {
            bool bWait = false;

            if (m_buf[0] == START_CODE)
            {
                if (m_nCount < 6 || m_nCount < m_buf[5] + 8)
                {
                    bWait = true;
                }
                else
                {
                    int nLen = m_buf[5] + 8;
                    if (m_buf[3] == MODE_CODE && m_buf[nLen - 2] == CheckSum(m_buf, nLen - 2) && m_buf[nLen - 1] == END_CODE)
                    {
                        DoFrame();
                        return nLen;
                    }
                }
            }

            if (m_nCount < 2)
            {
                return 0;
            }
            if (m_buf[1] == 0x03 || m_buf[1] == 0x06)
            {
                if (m_nCount < 8)
                {
                    bWait = true;
                }
                else if (CrcOk(6))
                {
                    DoModbus(6);
                    return 8;
                }
                else if (m_buf[1] == 0x06)
                {
                    //采样请求多两个字节
                    if (m_nCount < 10)
                    {
                        bWait = true;
                    }
                    else if (CrcOk(8))
                    {
                        DoModbus(8);
                        return 10;
                    }
                }
            }
            return bWait ? 0 : -1;
        }

        //帧协议：m_buf[0..] 是一整帧
        void DoFrame()
        {
            if ((m_buf[1] | (m_buf[2] << 8)) != m_nAddr)
            {
                return;
            }
            byte nCmd = m_buf[4];
            int nLen = m_buf[5];
            byte[] data = new byte[nLen];
            Array.Copy(m_buf, 6, data, 0, nLen);

            switch (nCmd)
            {
                case 0x14:   //模块编码与型号
                    if (nLen < 1)
                    {
                        return;
                    }
                    if (data[0] == 0)
                    {
                        SendFrame(nCmd, new byte[] { 0x95, 0x59 });
                    }
                    else if (data[0] == 2 || data[0] == 4 || data[0] == 6)
                    {
                        SendFrame(nCmd, new byte[] { (byte)m_strName[data[0] - 2], (byte)m_strName[data[0] - 1] });
                    }
                    break;

                case 0x10:   //写参数，或采样
                    if (nLen == 4 && data[0] == 0x21)
                    {
                        int nAD = Sample(data[1], (Int16)(data[2] | (data[3] << 8)));
                        SendFrame(nCmd, new byte[] { (byte)nAD, (byte)(nAD >> 8), (byte)(nAD >> 16), (byte)(nAD >> 24) });
                    }
                    else if (nLen == 3)
                    {
                        m_nParam[data[0]] = (UInt16)(data[1] | (data[2] << 8));
                        SendFrame(nCmd, data);
                    }
                    break;

                case 0x11:   //读参数
                    if (nLen < 1)
                    {
                        return;
                    }
                    UInt16 nVal = m_nParam[data[0]];
                    SendFrame(nCmd, new byte[] { (byte)nVal, (byte)(nVal >> 8) });
                    //参数20是手持式读出的最后一个，其后模块再发一帧“读完”（无数据）
                    if (data[0] == 20)
                    {
                        SendFrame(nCmd, new byte[0]);
                    }
                    break;

                case 0x12:   //校准生效
                case 0x15:   //写入EEPROM
                case 0x1C:   //选择校准点
                    SendFrame(nCmd, data);
                    break;

                case 0x19:   //读AD
                    {
                        int nAD = AD();
                        SendFrame(nCmd, new byte[] { (byte)nAD, (byte)(nAD >> 8), (byte)(nAD >> 16), (byte)(nAD >> 24) });
                    }
                    break;
            }
        }

        //Modbus：m_buf[0..nLen-1] 是不含CRC的请求
        void DoModbus(int nLen)
        {
            if (m_buf[0] != (byte)m_nAddr)
            {
                return;
            }
            byte nAddr = m_buf[0];
            int nReg = (m_buf[2] << 8) | m_buf[3];
            UInt16 nVal = (UInt16)((m_buf[4] << 8) | m_buf[5]);

            if (m_buf[1] == 0x03 && nLen == 6)
            {
                if (nReg == 0x13 && m_buf[4] == 1)
                {
                    //模块编码与型号：k=0 回 0x5995，k=2/4/6 低字节是前一个字符
                    int k = m_buf[5];
                    if (k == 0)
                    {
                        SendModbus(new byte[] { nAddr, 0x03, 0x02, 0x59, 0x95 });
                    }
                    else if (k == 2 || k == 4 || k == 6)
                    {
                        SendModbus(new byte[] { nAddr, 0x03, 0x02, (byte)m_strName[k - 1], (byte)m_strName[k - 2] });
                    }
                }
                else if (nReg == 0x05 && nVal == 3)
                {
                    //型号（D01D2 系列搜索）
                    byte[] reply = new byte[9];
                    reply[0] = nAddr;
                    reply[1] = 0x03;
                    reply[2] = 6;
                    for (int i = 0; i < 6; i++)
                    {
                        reply[3 + i] = (byte)m_strName[i];
                    }
                    SendModbus(reply);
                }
                else if (nVal >= 1 && nVal <= 125 && nReg + nVal <= 0x10000)
                {
                    byte[] reply = new byte[3 + 2 * nVal];
                    reply[0] = nAddr;
                    reply[1] = 0x03;
                    reply[2] = (byte)(2 * nVal);
                    for (int i = 0; i < nVal; i++)
                    {
                        UInt16 v = GetReg(nReg + i);
                        reply[3 + 2 * i] = (byte)(v >> 8);
                        reply[4 + 2 * i] = (byte)v;
                    }
                    SendModbus(reply);
                }
            }
            else if (m_buf[1] == 0x06 && nLen == 6)
            {
                SetReg(nReg, nVal);
                byte[] reply = new byte[6];
                Array.Copy(m_buf, reply, 6);
                SendModbus(reply);
                //改地址：从旧地址应答，之后用新地址
                if (nReg == m_nRegAddr)
                {
                    m_nAddr = nVal;
                }
            }
            else if (m_buf[1] == 0x06 && nLen == 8 && nReg == m_nRegSample)
            {
                int nAD = Sample(nVal, (Int16)((m_buf[6] << 8) | m_buf[7]));
                SendModbus(new byte[] { nAddr, 0x06, 0x04, (byte)(nAD >> 24), (byte)(nAD >> 16), (byte)(nAD >> 8), (byte)nAD });
            }
        }

        UInt16 GetReg(int nReg)
        {
            if (nReg == m_nRegAddr)
            {
                return m_nAddr;
            }
            if (nReg == m_nRegLive)
            {
                return (UInt16)Live();
            }
            if (m_nRegAD >= 0 && nReg == m_nRegAD)
            {
                return (UInt16)(AD() >> 16);
            }
            if (m_nRegAD >= 0 && nReg == m_nRegAD + 1)
            {
                return (UInt16)AD();
            }
            return m_nReg[nReg];
        }

        void SetReg(int nReg, UInt16 nVal)
        {
            m_nReg[nReg] = nVal;
            //零飘调整：写1把当前输入记为零点，写0取消
            if (nReg == m_nRegZero)
            {
                m_nZero = nVal != 0 ? m_nInput : 0;
            }
        }

        //采样点 nPoint（1..5）加压 nPress：输入信号变为 nPress，返回其AD；nPoint 为0只测AD
        int Sample(int nPoint, int nPress)
        {
            if (nPoint != 0)
            {
                m_nInput = nPress;
                m_nInputDot = Dot();
                m_nZero = 0;
                m_nReg[m_nRegZero] = 0;
            }
            return AD();
        }

        int AD()
        {
            return AD_ZERO + AD_GAIN * m_nInput;
        }

        int Dot()
        {
            int nDot = m_nReg[m_nRegDot];
            return nDot > 4 ? 4 : nDot;
        }

        //实时测量值：有符号16位
        Int16 Live()
        {
            double fVal = (m_nInput - m_nZero) * Math.Pow(10, Dot() - m_nInputDot);
            if (fVal > Int16.MaxValue)
            {
                return Int16.MaxValue;
            }
            if (fVal < Int16.MinValue)
            {
                return Int16.MinValue;
            }
            return (Int16)Math.Round(fVal);
        }

        void SendFrame(byte nCmd, byte[] data)
        {
            byte[] frame = new byte[data.Length + 8];
            frame[0] = START_CODE;
            frame[1] = (byte)m_nAddr;
            frame[2] = (byte)(m_nAddr >> 8);
            frame[3] = MODE_CODE;
            frame[4] = nCmd;
            frame[5] = (byte)data.Length;
            Array.Copy(data, 0, frame, 6, data.Length);
            frame[6 + data.Length] = CheckSum(frame, 6 + data.Length);
            frame[7 + data.Length] = END_CODE;
            Send(frame);
        }

        void SendModbus(byte[] reply)
        {
            byte[] frame = new byte[reply.Length + 2];
            Array.Copy(reply, frame, reply.Length);
            UInt16 nCrc = Crc16(reply, reply.Length);
            frame[reply.Length] = (byte)nCrc;
            frame[reply.Length + 1] = (byte)(nCrc >> 8);
            Send(frame);
        }

        void Send(byte[] frame)
        {
            try
            {
                m_out.Write(frame, 0, frame.Length);
                m_out.Flush();
            }
            catch (IOException)
            {
                Environment.Exit(0);   //对端已关闭
            }
        }

        bool CrcOk(int nLen)
        {
            UInt16 nCrc = Crc16(m_buf, nLen);
            return m_buf[nLen] == (byte)nCrc && m_buf[nLen + 1] == (byte)(nCrc >> 8);
        }

        static byte CheckSum(byte[] pBuf, int nEnd)
        {
            byte cs = 0;
            for (int i = 0; i < nEnd; i++)
            {
                cs += pBuf[i];
            }
            return cs;
        }

        static UInt16 Crc16(byte[] pBuf, int nLen)
        {
            UInt16 nCrc = 0xFFFF;
            for (int i = 0; i < nLen; i++)
            {
                nCrc ^= pBuf[i];
                for (int j = 0; j < 8; j++)
                {
                    nCrc = (UInt16)((nCrc & 1) != 0 ? (nCrc >> 1) ^ 0xA001 : nCrc >> 1);
                }
            }
            return nCrc;
        }
    }
}
