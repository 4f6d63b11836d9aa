/*
 * Lists ready drives and reads hardware identifiers through WMI: a volume serial number, plus the
 * OS, processor and baseboard serials. It also turns identifier strings into digit keys.
 * pkey_define reduces a string to the decimal sum of its character codes, padded to even length.
 * pkey_encrypt converts a string to bytes with zX_TO_X.string_to_byte and writes each byte as a
 * digit count followed by its decimal value. pkey_decrypt reads that count-prefixed form and
 * writes each value as two uppercase hex digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Management;

namespace Lib
{
    public class zDRIVEINFO
    {
        /// <summary>
        /// drivelist clears and refills list_drivelist on each call, then returns a new array built
        /// from it, so callers do not hold the shared list.
        /// </summary>
        static DriveInfo[] drivelist_s  = null;
        static List<string> list_drivelist = new List<string>();

        /// <summary>
        /// PC에 연결된 드라이브리스트를 리턴합니다.
        /// </summary>
        /// <returns></returns>
        public static string[] drivelist()
        {
            list_drivelist.Clear();
            drivelist_s = DriveInfo.GetDrives();
            foreach (DriveInfo di in drivelist_s)
            {
                // Drives that are not ready, such as an empty removable drive, are skipped.
                if (di.IsReady == false) // 준비 안됨.
                {
                    continue;
                }

                list_drivelist.Add(di.Name);
            }

            return list_drivelist.GetRange(0, list_drivelist.Count).ToArray();
        }


        /// <summary>
        /// HDD Serial Number 수집
        /// </summary>
        /// <param name="drive"></param>
        /// <returns></returns>
        public static string pkey_hdd(string drive)
        {
            if (drive.Length == 0)
                return "";

            // Only the first character, uppercased, is used, so "c", "C:" and "c:\data" all mean
            // drive C.
            drive = drive.ToUpper();
            drive = drive.Substring(0, 1);

            // 연결된 드라이브 리턴
            bool bol_rst = false;
            foreach (string dr in drivelist())
            {
                // DriveInfo names have the form "C:\", so the letter is compared in that form. A
                // drive that is missing or not ready returns an empty string before WMI is
                // queried.
                if (dr == drive + ":\\")
                {
                    bol_rst = true;
                    break;
                }
            }

            if (bol_rst == false)
            {
                return "";
            }

            // 수집
            try
            {
                // Reads VolumeSerialNumber from the Win32_LogicalDisk instance for the drive. A
                // WMI error or a null property value both end in the catch and return an empty
                // string.
                ManagementObject disk = new ManagementObject(string.Format("win32_logicaldisk.deviceid=\"{0}:\"",drive.Substring(0,1)));
                disk.Get();
                return disk["VolumeSerialNumber"].ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// OS Serial Number 수집
        /// </summary>
        /// <returns></returns>
        public static List<string> pkey_os()
        {
            string Query = "Select * FROM Win32_OperatingSystem";
            List<string> return_str = new List<string>();

            ManagementObjectSearcher Searcher = new ManagementObjectSearcher(Query);
            // One entry is added per WMI instance. This method has no catch, so WMI errors and
            // null property values reach the caller, and the same holds for pkey_cpu and
            // pkey_mainboard.
            foreach (ManagementObject MObject in Searcher.Get())
            {
                return_str.Add(MObject.GetPropertyValue("SerialNumber").ToString());
            }

            return return_str;
        }
        /// <summary>
        /// CPU Serial Number 수집
        /// </summary>
        /// <returns></returns>
        public static List<string> pkey_cpu()
        {
            string Query = "Select * FROM Win32_Processor";
            List<string> return_str = new List<string>();

            ManagementObjectSearcher Searcher = new ManagementObjectSearcher(Query);
            foreach (ManagementObject mObject in Searcher.Get())
            {
                return_str.Add(mObject.GetPropertyValue("ProcessorId").ToString());
            }

            return return_str;
        }
        /// <summary>
        /// MAINBOARD Serial Number 수집
        /// </summary>
        /// <returns></returns>
        public static List<string> pkey_mainboard()
        {
            string Query = "Select * FROM Win32_BaseBoard";
            List<string> return_str = new List<string>();

            ManagementObjectSearcher Searcher = new ManagementObjectSearcher(Query);
            foreach (ManagementObject MObject in Searcher.Get())
            {
                return_str.Add(MObject.GetPropertyValue("SerialNumber").ToString());
            }

            return return_str;
        }
        /// <summary>
        /// Serial Number 배정
        /// </summary>
        /// <param name="pkey"></param>
        /// <returns></returns>
        public static string pkey_define(string pkey)
        {
            try
            {
                if (pkey.Length == 0)
                    return "";

                int sum  = 0;
                string sum_string = "";

                foreach (char c in pkey)
                {
                    // Each char is cast to byte, so only its low 8 bits count: "AB" gives
                    // 65+66=131, which has three digits and is padded to "0131".
                    sum += (byte)c;
                }
                sum_string = sum.ToString();

                if (sum_string.Length % 2 == 1)
                    sum_string = "0" + sum_string;

                return sum_string;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Serial Number 정리
        /// </summary>
        /// <param name="pkey"></param>
        /// <returns></returns>
        public static string pkey_encrypt(string pkey)
        {
            // An odd-length input gets a leading 0. If zX_TO_X.string_to_byte returns null, the
            // result is an empty string.
            if (pkey.Length % 2 == 1)
                pkey = "0" + pkey;

            byte[] return_byte = zX_TO_X.string_to_byte(pkey);
            if (return_byte == null)
                return "";

            string return_string = "";
            // Each byte is written as its digit count and then its decimal value: 5 gives "15", 42
            // gives "242", and 200 gives "3200".
            foreach (int c in return_byte)
            {
                if (c >= 100)
                    return_string += "3";
                else if (c >= 10)
                    return_string += "2";
                else
                    return_string += "1";

                return_string += c.ToString();
            }


            return return_string;
        }
        /// <summary>
        /// Serial Number 정리
        /// </summary>
        /// <param name="pkey"></param>
        /// <returns></returns>
        public static string pkey_decrypt(string pkey)
        {
            try
            {
                if (pkey.Length == 0)
                    return "";

                bool i_check = false;
                int i_keycount        = 0;
                string v_value        = "";
                string return_str     = "";

                // Alternates between reading one count digit and reading that many value digits.
                // For "242" the count is 2, and the digits "42" go to zX_TO_X.string_to_int32,
                // whose result is appended in X2 format.
                for (int i = 0; i < pkey.Length; i++)
                {
                    if (!i_check)
                    {
                        i_keycount = (byte)pkey[i] - '0';

                        i_check = true;
                        v_value = "";
                    }
                    else
                    {
                        // A count of 1 means this digit completes the value, so it is converted
                        // and the next character is read as a new count. Any exception on the way
                        // returns an empty string.
                        if (i_keycount == 1)
                        {
                            v_value += pkey[i].ToString();
                            i_check = false;

                            return_str += zX_TO_X.string_to_int32(v_value).ToString("X2");
                        }
                        else
                        {
                            v_value += pkey[i].ToString();
                            i_keycount--;
                        }
                    }
                }

                return return_str;
            }
            catch
            {
                return "";
            }
        }
    }

}
