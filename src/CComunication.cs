/*
 * Opens one serial port from the global settings and runs request/reply exchanges over it in two
 * wire formats. For the framed protocol, callers fill m_SendCmd, call WriteCmd, then call ReadCmd,
 * which reads into the shared pRecvBuf and parses the frame into m_RecvCmd. For Modbus RTU,
 * callers fill m_SendModbus and set both lengths, call Write485Cmd, then call ReadMoudbus, which
 * checks the CRC and copies the reply into m_RecvModbus. Each send discards pending input, and
 * each read clears pRecvBuf, so a reply has to be read right after its own request.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace D01校准测试
{
    /// <summary>
    /// 帧协议的一帧：68 AL AH 03 CC LL D0..D(LL-1) CS 16
    /// </summary>
    public class TransformerCmd
    {
        public byte m_AddrL;
        public byte m_AddrH;
        public byte m_CmdCode;
        public byte m_Length;
        public List<byte> m_data = new List<byte>();
    }

    /// <summary>
    /// 串口通讯类：帧协议（WriteCmd/ReadCmd/RecvCmd）与ModbusRTU（Write485Cmd/ReadMoudbus/RecvModbus）。
    /// The same SerialPort object is kept for the whole run, so the windows' DataReceived
    /// subscriptions survive every reopen.
    /// </summary>
    public class CComunication
    {
        public SerialPort m_SerialMain = new SerialPort();
        /// <summary>
        /// Holds at most 256 bytes, so a frame whose length byte exceeds 248 (6 header + LL + 2
        /// trailer bytes) can never be read.
        /// </summary>
        public byte[] pRecvBuf = new byte[256];   //接收缓冲区

        public TransformerCmd m_SendCmd = new TransformerCmd();
        public TransformerCmd m_RecvCmd = new TransformerCmd();

        public byte[] m_SendModbus = new byte[256];
        public byte[] m_RecvModbus = new byte[256];
        public int m_nSendModLenth;   //发送长度，不含CRC
        public int m_nRecvModLenth;   //应答长度，不含CRC

        //按全局串口参数打开串口
        public bool OpenCom()
        {
            uint nBps;
            // A baud string that is not a number fails here, before the port is touched, so a port
            // that is already open stays open.
            if (!uint.TryParse(CGlobalVar.stic_strBps, out nBps))
            {
                return false;
            }
            return InstialCom(CGlobalVar.stic_strCom, nBps, CGlobalVar.stic_strParity);
        }

        //按给定参数打开串口：8位数据，1位停止
        public bool InstialCom(string strCom, uint nBps, string strParity)
        {
            try
            {
                // The port is closed first because SerialPort does not allow PortName to change
                // while it is open.
                if (m_SerialMain.IsOpen)
                {
                    m_SerialMain.Close();
                }
                m_SerialMain.PortName = strCom;
                m_SerialMain.BaudRate = (int)nBps;
                // Takes a Parity name such as "None" or "Even". An unknown name throws, and the
                // catch returns false with the port left closed.
                m_SerialMain.Parity = (Parity)Enum.Parse(typeof(Parity), strParity);
                m_SerialMain.DataBits = 8;
                m_SerialMain.StopBits = StopBits.One;
                m_SerialMain.ReadTimeout = CGlobalVar.TIME_OUT;
                m_SerialMain.Open();
            }
            catch
            {
                return false;
            }
            return m_SerialMain.IsOpen;
        }

        //发送帧协议命令 m_SendCmd
        public bool WriteCmd()
        {
            // The buffer holds 6 header bytes, the data, the checksum and the end byte. With
            // m_Length 4 that is 12 bytes, and m_data must hold at least m_Length bytes.
            byte[] pSend = new byte[m_SendCmd.m_Length + 8];
            int n = 0;
            pSend[n++] = CGlobalVar.START_CODE;
            pSend[n++] = m_SendCmd.m_AddrL;
            pSend[n++] = m_SendCmd.m_AddrH;
            pSend[n++] = CGlobalVar.MODE_CODE;
            pSend[n++] = m_SendCmd.m_CmdCode;
            pSend[n++] = m_SendCmd.m_Length;
            for (int i = 0; i < m_SendCmd.m_Length; i++)
            {
                pSend[n++] = m_SendCmd.m_data[i];
            }
            // The checksum is the byte sum of everything from the start code through the last data
            // byte, wrapping modulo 256. A sum of 0x192, for example, gives 0x92.
            pSend[n] = CheckSum(pSend, 0, n);
            n++;
            pSend[n++] = CGlobalVar.END_CODE;
            return Send(pSend, n);
        }

        //读取一帧应答到 pRecvBuf，再解析到 m_RecvCmd
        public bool ReadCmd()
        {
            return ReadReply(-1) && RecvCmd();
        }

        //解析 pRecvBuf[0] 起的一帧
        public bool RecvCmd()
        {
            // Only the start, checksum and end bytes are checked. The address and command are
            // copied without being compared with the request.
            if (pRecvBuf[0] != CGlobalVar.START_CODE)
            {
                return false;
            }
            int nLen = pRecvBuf[5];
            // The length test comes first so that the checksum and end indexes stay inside the
            // buffer. With LL = 4, the checksum at [10] covers [0..9] and the end byte is at [11].
            if (6 + nLen + 2 > pRecvBuf.Length || pRecvBuf[6 + nLen] != CheckSum(pRecvBuf, 0, 6 + nLen) || pRecvBuf[7 + nLen] != CGlobalVar.END_CODE)
            {
                return false;
            }
            m_RecvCmd.m_AddrL = pRecvBuf[1];
            m_RecvCmd.m_AddrH = pRecvBuf[2];
            m_RecvCmd.m_CmdCode = pRecvBuf[4];
            m_RecvCmd.m_Length = pRecvBuf[5];
            m_RecvCmd.m_data.Clear();
            for (int i = 0; i < nLen; i++)
            {
                m_RecvCmd.m_data.Add(pRecvBuf[6 + i]);
            }
            return true;
        }

        //发送 m_SendModbus 前 m_nSendModLenth 字节，加CRC
        public bool Write485Cmd()
        {
            byte[] pSend = new byte[m_nSendModLenth + 2];
            Array.Copy(m_SendModbus, pSend, m_nSendModLenth);
            // The CRC covers only the request bytes and is appended low byte first, so 8 request
            // bytes go out as 10.
            ushort nCrc = Crc16(pSend, m_nSendModLenth);
            pSend[m_nSendModLenth] = (byte)nCrc;
            pSend[m_nSendModLenth + 1] = (byte)(nCrc >> 8);
            return Send(pSend, pSend.Length);
        }

        //读取 m_nRecvModLenth+2 字节应答，再解析到 m_RecvModbus
        public bool ReadMoudbus()
        {
            return ReadReply(m_nRecvModLenth + 2) && RecvModbus();
        }

        //校验 pRecvBuf[0] 起 m_nRecvModLenth+2 字节的CRC
        public bool RecvModbus()
        {
            int nLen = m_nRecvModLenth;
            if (nLen + 2 > pRecvBuf.Length)
            {
                return false;
            }
            ushort nCrc = Crc16(pRecvBuf, nLen);
            if (pRecvBuf[nLen] != (byte)nCrc || pRecvBuf[nLen + 1] != (byte)(nCrc >> 8))
            {
                return false;
            }
            // The copy keeps the two CRC bytes, and the address byte stays at index 0.
            Array.Copy(pRecvBuf, m_RecvModbus, nLen + 2);
            return true;
        }

        private bool Send(byte[] pSend, int nLen)
        {
            if (!m_SerialMain.IsOpen)
            {
                return false;
            }
            try
            {
                // Drops leftover input so that the next read sees only the reply to this request.
                m_SerialMain.DiscardInBuffer();
                m_SerialMain.Write(pSend, 0, nLen);
            }
            catch
            {
                return false;
            }
            return true;
        }

        //读到 nWant 字节（nWant<0 时读到一整帧）或超时
        private bool ReadReply(int nWant)
        {
            if (!m_SerialMain.IsOpen)
            {
                return false;
            }
            Array.Clear(pRecvBuf, 0, pRecvBuf.Length);
            int nGot = 0;
            DateTime tEnd = DateTime.Now.AddMilliseconds(CGlobalVar.TIME_OUT);
            while (true)
            {
                // Modbus asks for a fixed count. A frame first needs its 6 header bytes and then
                // LL + 8; with LL = 2 that is 10.
                int nNeed = nWant >= 0 ? nWant : (nGot >= 6 ? pRecvBuf[5] + 8 : 6);
                // A target larger than the buffer can never be met, so the method returns false at
                // once.
                if (nGot >= nNeed || nNeed > pRecvBuf.Length)
                {
                    return nGot >= nNeed;
                }
                // One deadline covers the whole reply, so several partial reads together take no
                // longer than TIME_OUT.
                int nLeft = (int)(tEnd - DateTime.Now).TotalMilliseconds;
                if (nLeft <= 0)
                {
                    return false;
                }
                try
                {
                    m_SerialMain.ReadTimeout = nLeft;
                    // Read can return fewer bytes than asked for, so the loop adds them up. A
                    // timeout throws and ends in false.
                    nGot += m_SerialMain.Read(pRecvBuf, nGot, nNeed - nGot);
                }
                catch
                {
                    return false;
                }
                finally
                {
                    m_SerialMain.ReadTimeout = CGlobalVar.TIME_OUT;
                }
            }
        }

        private static byte CheckSum(byte[] pBuf, int nStart, int nEnd)
        {
            byte cs = 0;
            for (int i = nStart; i < nEnd; i++)
            {
                cs += pBuf[i];
            }
            return cs;
        }

        private static ushort Crc16(byte[] pBuf, int nLen)
        {
            ushort nCrc = 0xFFFF;
            for (int i = 0; i < nLen; i++)
            {
                nCrc ^= pBuf[i];
                for (int j = 0; j < 8; j++)
                {
                    // This is the Modbus RTU CRC-16: initial value 0xFFFF, reflected polynomial
                    // 0xA001.
                    nCrc = (ushort)((nCrc & 1) != 0 ? (nCrc >> 1) ^ 0xA001 : nCrc >> 1);
                }
            }
            return nCrc;
        }
    }
}
