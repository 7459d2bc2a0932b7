/*
 * Wraps the Windows profile API to read and write single key values in an INI file. Both methods
 * refuse to act when the file does not exist.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace D01校准测试
{
    class OperateIniFile
    {
        
        [DllImport("kernel32 ")]
        private static extern int WritePrivateProfileString ( string section,  string key,  string val,  string filePath);
        [DllImport("kernel32 ")]
        private static extern int GetPrivateProfileString ( string section,  string key,  string def,  StringBuilder retVal,  int size,  string filePath);


        //读数据
        public static string ReadIniData ( string section,  string key,  string noText,  string iniFilePath)
        {
            // A missing file returns an empty string, not noText, so callers cannot tell it apart
            // from an empty default.
            if ( File.Exists ( iniFilePath ) )
            {
                // The 1024-character buffer limits the value read; longer values come back
                // truncated.
                StringBuilder temp = new StringBuilder ( 1024 );
                GetPrivateProfileString ( section,  key,  noText,  temp,  1024,  iniFilePath );
                return temp.ToString ( );
            }
            else
            {
                return String.Empty;
            }
        }

        //写数据
        public static int WriteIniData ( string section,  string key,  string value,  string iniFilePath)
        {
            // Returns 0 on success, and -1 when the file is missing or the API reports failure.
            if ( File.Exists ( iniFilePath ) )
            {
                long OpStation = WritePrivateProfileString ( section,  key,  value,  iniFilePath );
                if ( OpStation == 0 )
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return -1;
            }
        }
    }
}
