/*
 * Static helpers for whole-file text and byte I/O. Writes replace any existing file and let errors
 * propagate. Reads report failure by a message box with partial text, or by a -1 count.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace D01校准测试
{
    class OperateFile
    {
        /// <summary>
        /// FileMode.Create truncates an existing file. The result is always 0, and an I/O error
        /// reaches the caller as an exception.
        /// </summary>
        public static int SaveFile(string strFile, string strCont)
        {
            FileStream fs1;
            StreamWriter sw1;
            sw1 = null;
            fs1 = new FileStream(strFile, FileMode.Create);
            sw1 = new StreamWriter(fs1);
            sw1.Write(strCont);
            sw1.Close();
            fs1.Close();
            return 0;
        }
        public static string ReadFile(string strFile)
        {
            string strRtn = "", strTmp;
            FileStream fs1;
            StreamReader sr1;
            try
            {
                fs1 = new FileStream(strFile, FileMode.Open);
                sr1 = new StreamReader(fs1);

                // Each line is re-terminated with CRLF, so "a\nb" becomes "a\r\nb\r\n" before
                // trimming.
                while (true)
                {
                    strTmp = sr1.ReadLine();
                    if (strTmp == null)
                        break;
                    strRtn += strTmp;
                    strRtn += '\r';
                    strRtn += '\n';
                }

                // Trim removes the final CRLF and any other surrounding whitespace. Text of two
                // characters or fewer, such as a single empty line giving "\r\n", is returned
                // untrimmed.
                if (strRtn.Length > 2)
                {
                    strRtn = strRtn.Trim();
                }
                sr1.Close();
                fs1.Close();
            }
            catch (Exception e)
            {
                // On failure the exception text is shown, and the lines read so far are returned.
                string ss = e.Message;
                MessageBox.Show("调取文件失败！" + ss, "提示");
                return strRtn;
            }
            return strRtn;
        }
        public static void SaveDataToFile(string strFile, byte[] pSrc, int nStart, int nLenth)
        {
            FileStream fs1;
            BinaryWriter bw1;

            fs1 = new FileStream(strFile, FileMode.Create);
            bw1 = new BinaryWriter(fs1);
            // Writes exactly nLenth bytes of pSrc starting at nStart, replacing any existing file.
            bw1.Write(pSrc, nStart, nLenth);
            bw1.Close();
            fs1.Close();
        }
        /// <summary>
        /// Reads at most 64 bytes into pDec at offset and returns the count actually read, so a
        /// shorter file gives fewer. Any exception, such as a missing file or too little room after
        /// offset, gives -1, with the file closed again.
        /// </summary>
        public static int LoadDataFromFile(string strFile, byte[] pDec, int offset)
        {
            int nRtn;
            FileStream fs1 = null;
            BinaryReader br1;

            try
            {
                fs1 = new FileStream(strFile, FileMode.Open);
                br1 = new BinaryReader(fs1);
                nRtn = br1.Read(pDec, offset, 64);
                br1.Close();
                fs1.Close();
            }
            catch
            {
                if (fs1 != null)
                    fs1.Close();
                return -1;
            }

            return nRtn;
        }

    }
}
