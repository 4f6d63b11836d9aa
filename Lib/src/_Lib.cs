using Microsoft.Win32;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data;
using System.Collections.Generic;
using System.Management;
using System.Diagnostics;

namespace Lib
{
    /// <summary>
    /// Sorting and de-duplication helpers for string lists and arrays. Each public method forwards
    /// to fn_sort with a fixed flag set.
    /// </summary>
    public class zSORT
    {
        /// <summary>
        /// 문자열 리스트의 중복을 제거하는 기능
        /// </summary>
        public static List<string> distinct (List<string> value)
        {
            // Only removes duplicates; the first occurrence of each value keeps its original
            // position and nothing is sorted.
            return fn_sort(value, true, false,false);
        }

        /// <summary>
        /// 문자열 리스트를 오름차순으로 정렬하는 기능
        /// </summary>
        public static List<string> sort_asc (List<string> value)
        {
            // Sorts ascending without removing duplicates.
            return fn_sort(value, false, true, true);
        }

        /// <summary>
        /// 문자열 리스트를 내림차순으로 정렬하는 기능
        /// </summary>
        public static List<string> sort_desc (List<string> value)
        {
            // Sorts ascending and then reverses, so duplicates are kept and equal strings end up
            // in reverse order of the ascending sort.
            return fn_sort(value, false, true, false);
        }

        /// <summary>
        /// 문자열 배열의 중복을 제거하는 기능
        /// </summary>
        public static string[] distinct (string[] value)
        {
            return fn_sort(value, true, false,false);
        }

        /// <summary>
        /// 문자열 배열을 오름차순으로 정렬하는 기능
        /// </summary>
        public static string[] sort_asc (string[] value)
        {
            return fn_sort(value, false, true, true);
        }

        /// <summary>
        /// 문자열 배열을 내림차순으로 정렬하는 기능
        /// </summary>
        public static string[] sort_desc (string[] value)
        {
            return fn_sort(value, false, true, false);
        }

        /// <summary>
        /// 입력된 리스트 값을 정렬하고 중복을 제거하는 기능
        /// </summary>
        /// <param name="value"></param>
        /// <param name="distinct"></param>
        /// <param name="sort"></param>
        /// <param name="asc"></param>
        /// <returns></returns>
        static List<string> fn_sort (List<string> value, Boolean distinct, Boolean sort, Boolean asc)
        {
            // A null or empty input is returned as is, so callers can get null back rather than a
            // new empty list.
            if (value == null || value.Count == 0)
            {
                return value;
            }
            // Works on a copy, so the caller's list is never reordered or shortened.
            List<string> list = value.ToList();
            if (distinct)
            {
                // Distinct runs before Sort, so sorting only sees unique values when both flags
                // are set.
                list = list.Distinct().ToList();
            }
            if (sort)
            {
                // Uses the default string comparer for the current culture, so order can differ
                // between machines with different cultures.
                list.Sort();
                if (!asc)
                {
                    // Descending order is the ascending result reversed. For example, b, a, c
                    // becomes a, b, c and then c, b, a.
                    list.Reverse();
                }
            }
            return list;
        }

        /// <summary>
        /// 입력된 배열 값을 정렬하고 중복을 제거하는 기능
        /// </summary>
        /// <param name="value"></param>
        /// <param name="distinct"></param>
        /// <param name="sort"></param>
        /// <param name="asc"></param>
        /// <returns></returns>
        static string[] fn_sort (string[] value, Boolean distinct, Boolean sort, Boolean asc)
        {
            // Same contract as the list overload: null or empty arrays come back unchanged.
            if (value == null || value.Length == 0)
            {
                return value;
            }

            List<string> list = new List<string>();
            list = value.ToList();
            list = fn_sort(list, distinct, sort, asc);
            // Always returns a new array, even when neither sorting nor de-duplication changes the
            // order.
            return list.ToArray();
        }
    }
    /// <summary>
    /// Holds process-wide system values that are read once when the class is first used.
    /// </summary>
    public class zSYSTEM
    {
        /// <summary>
        /// 시스템 기본 정보.
        /// </summary>
        public static string language = Application.CurrentCulture.Name;

        private static void ex1 ()
        {
        }
    }
    public class zTIME
    {
        /// <summary>
        /// 연월일시분초로 구성된 문자열을 사람이 읽기 쉽게 변경해주는 함수.
        /// "20230401181345" -> "2023-04-01 18:13:45"
        /// </summary>
        /// <param name="value"></param>
        /// <param name="remove_char"></param>
        /// <param name="day_char"></param>
        /// <param name="split_char"></param>
        /// <param name="time_char"></param>
        /// <returns></returns>
        public static string string_to_string (string value, string[] remove_char, string day_char, string split_char, string time_char)
        {
            // When the length after removal is neither 8 nor 14, the empty string is returned.
            string res = "";
            // The separator characters are stripped first, so "2023-04-01 18:13:45" with "-", " "
            // and ":" removed becomes the 14-digit form. A null remove_char array throws.
            foreach (string remove in remove_char)
            {
                value = value.Replace(remove, "");
            }
            // An 8-character value is treated as a date only, yyyyMMdd. "20230401" with day_char
            // "-" gives "2023-04-01".
            if (value.Length == 8)
            {
                res = value.Substring(0, 4); res += day_char;
                res += value.Substring(4, 2); res += day_char;
                res += value.Substring(6, 2);
                return res;
            }
            else if (value.Length == 14)
            {
                // A 14-character value is yyyyMMddHHmmss. The digits are only sliced and never
                // checked, so any characters pass through.
                res = value.Substring(0, 4); res += day_char;
                res += value.Substring(4, 2); res += day_char;
                res += value.Substring(6, 2); res += split_char;
                res += value.Substring(8, 2); res += time_char;
                res += value.Substring(10, 2); res += time_char;
                res += value.Substring(12, 2);
                return res;
            }
            else
            {
                return res;
            }
        }

        /// <summary>
        /// 시스템에 있는 시간을 연월일시분초의 배열로 반환하기 위한 함수.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int[] arr_int (string value, string[] remove_char)
        {

            // Returns year, month, day, hour, minute and second in that order.
            int[] res = new int[6];
            foreach (string remove in remove_char)
            {
                value = value.Replace(remove, "");
            }
            // For a date-only value the time parts are zero. A piece that is not numeric becomes 0
            // through string_to_int32.
            if (value.Length == 8)
            {
                res[0] = zX_TO_X.string_to_int32(value.Substring(0, 4));
                res[1] = zX_TO_X.string_to_int32(value.Substring(4, 2));
                res[2] = zX_TO_X.string_to_int32(value.Substring(6, 2));
                res[3] = 0;
                res[4] = 0;
                res[5] = 0;
                return res;
            }
            else if (value.Length == 14)
            {
                res[0] = zX_TO_X.string_to_int32(value.Substring(0, 4));
                res[1] = zX_TO_X.string_to_int32(value.Substring(4, 2));
                res[2] = zX_TO_X.string_to_int32(value.Substring(6, 2));
                res[3] = zX_TO_X.string_to_int32(value.Substring(8, 2));
                res[4] = zX_TO_X.string_to_int32(value.Substring(10, 2));
                res[5] = zX_TO_X.string_to_int32(value.Substring(12, 2));
                return res;
            }
            else
            {
                // Unlike string_to_string, an unrecognised length gives null rather than an empty
                // result.
                return null;
            }
        }
        public static int[] arr_int (DateTime value)
        {
            int[] res = new int[6];
            res[0] = value.Year;
            res[1] = value.Month;
            res[2] = value.Day;
            res[3] = value.Hour;
            res[4] = value.Minute;
            res[5] = value.Second;
            return res;
        }
        /// <summary>
        /// Sentinel value returned by string_to_datetime on failure. Callers compare against it
        /// instead of catching exceptions.
        /// </summary>
        public static DateTime error_time = new DateTime(1800, 1, 1);  // 에러 발생 시 반환되는 시간 값.
        /// <summary>
        /// 문자열을 시간 타입으로 변경해주는 함수.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="remove_char"></param>
        /// <returns></returns>
        public static DateTime string_to_datetime (string value, params string[] remove_char)
        {
            foreach (string h in remove_char)
            {
                value = value.Replace(h, "");
            }
            // Out-of-range parts such as month 13 make the DateTime constructor throw, and the
            // catch turns that into error_time.
            if (value.Length == 8)
            {
                try
                {
                    return new DateTime(
                        zX_TO_X.string_to_int32(value.Substring(0, 4)),
                        zX_TO_X.string_to_int32(value.Substring(4, 2)),
                        zX_TO_X.string_to_int32(value.Substring(6, 2)),
                        0, 0, 0);
                }
                catch
                {
                    return error_time;
                }
            }
            else if (value.Length == 14)
            {
                try
                {
                    return new DateTime(
                        zX_TO_X.string_to_int32(value.Substring(0, 4)),
                        zX_TO_X.string_to_int32(value.Substring(4, 2)),
                        zX_TO_X.string_to_int32(value.Substring(6, 2)),
                        zX_TO_X.string_to_int32(value.Substring(8, 2)),
                        zX_TO_X.string_to_int32(value.Substring(10, 2)),
                        zX_TO_X.string_to_int32(value.Substring(12, 2)));
                }
                catch
                {
                    return error_time;
                }
            }
            else
            {
                // Any length other than 8 or 14 also yields error_time.
                return error_time;
            }
        }
    }
    /// <summary>
    /// Helpers for fetching page text and opening a site in the shell.
    /// </summary>
    public class zWEBSITE
    {
        /// <summary>
        /// 웹 사이트 주소를 참조해서 해당 주소가 보여주는 텍스트를 뽑아내는 기능.
        /// </summary>
        /// <param name="site_address"></param>
        /// <returns></returns>
        public static string read_text(string site_address)
        {
            // Any failure, including a bad address, a network error or a non-success HTTP status,
            // returns an empty string. A page that is really empty looks the same.
            try
            {
                HttpWebRequest base_request = (HttpWebRequest)HttpWebRequest.Create(site_address);
                HttpWebResponse base_response = (HttpWebResponse)base_request.GetResponse();

                // StreamReader with no encoding argument detects a BOM and otherwise assumes
                // UTF-8, ignoring the response charset.
                StreamReader reader = new StreamReader(base_response.GetResponseStream());

                string return_value = reader.ReadToEnd();

                if (reader != null)
                {
                    // Resources are closed only on the success path. An exception after
                    // GetResponse leaves them for the garbage collector.
                    reader.Close();
                    reader = null;
                }

                if (base_response != null)
                {
                    base_response.Close();
                    base_response = null;
                }

                if (base_request != null)
                {
                    base_request.Abort();
                    base_request = null;
                }

                return return_value;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 웹 사이트를 여는 기능.
        /// </summary>
        /// <param name="site"></param>
        /// <returns></returns>
        public static bool open(string site)
        {
            // Process.Start hands the string to the Windows shell, so a URL opens in the default
            // browser and a path opens the associated program.
            try
            {

                Process.Start(site);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Conversions between strings, numbers, bytes, bits, hex and Base64. Most failures return 0,
    /// null or an empty string instead of throwing.
    /// </summary>
    public class zX_TO_X
    {
        /// <summary>
        /// ascii 코드를 byte로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] ascii_to_byte (string value)
        {
            try
            {
                // Characters outside ASCII become '?' rather than failing. Null input is caught
                // and returns null.
                return Encoding.ASCII.GetBytes(value);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// base64 코드를 byte로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] base64_to_byte (string value)
        {
            try
            {
                // Malformed Base64 or null input gives null.
                return Convert.FromBase64String(value);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// bol 배열을 byte로 변경해주는 기능. true = 0x01
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte bit_to_byte (bool[] value)
        {
            // Index 0 is the least significant bit.
            return bit_to_byte(value, true); // 기본값은 true = 0x01
        }
        /// <summary>
        /// bol 배열을 byte로 변경해주는 기능. true = 0x01
        /// </summary>
        /// <param name="value"></param>
        /// <param name="true_0x01">true = 0x01</param>
        /// <returns></returns>
        public static byte bit_to_byte (bool[] value, bool true_0x01)
        {
            int res = 0;
            // Only arrays of exactly 8 elements are packed. Any other length returns 0, which is
            // indistinguishable from eight false values.
            if (value.Length == 8)
            {
                // With true_0x01 false, each bit is inverted: a false element sets the bit. For
                // example, all false gives 0xFF.
                if (true_0x01)
                {
                    if (value[0]) res |= 0x01;
                    if (value[1]) res |= 0x02;
                    if (value[2]) res |= 0x04;
                    if (value[3]) res |= 0x08;
                    if (value[4]) res |= 0x10;
                    if (value[5]) res |= 0x20;
                    if (value[6]) res |= 0x40;
                    if (value[7]) res |= 0x80;
                    return (byte)res;
                }
                else
                {
                    if (!value[0]) res |= 0x01;
                    if (!value[1]) res |= 0x02;
                    if (!value[2]) res |= 0x04;
                    if (!value[3]) res |= 0x08;
                    if (!value[4]) res |= 0x10;
                    if (!value[5]) res |= 0x20;
                    if (!value[6]) res |= 0x40;
                    if (!value[7]) res |= 0x80;
                    return (byte)res;
                }

            }
            else
            {
                return 0x00;
            }
        }
        /// <summary>
        /// byte를 base64로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string byte_to_base64 (byte[] value)
        {
            try
            {
                return Convert.ToBase64String(value);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// byte를 bit 배열로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool[] byte_to_bit (byte value)
        {
            bool[] res = new bool[8];
            // Index 0 receives the least significant bit, which mirrors bit_to_byte with true_0x01
            // set. 0x05 gives true, false, true, then false.
            res[0] = (((value & 0x01) == 0x01) ? 1 : 0) == 1;
            res[1] = (((value >> 1 & 0x01) == 0x01) ? 1 : 0) == 1;
            res[2] = (((value >> 2 & 0x01) == 0x01) ? 1 : 0) == 1;
            res[3] = (((value >> 3 & 0x01) == 0x01) ? 1 : 0) == 1;
            res[4] = (((value >> 4 & 0x01) == 0x01) ? 1 : 0) == 1;
            res[5] = (((value >> 5 & 0x01) == 0x01) ? 1 : 0) == 1;
            res[6] = (((value >> 6 & 0x01) == 0x01) ? 1 : 0) == 1;
            res[7] = (((value >> 7 & 0x01) == 0x01) ? 1 : 0) == 1;
            return res;
        }


        /// <summary>
        /// 바이트 배열을 문자열로 변경하는 기능. 기본 구분자는 " "
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string byte_to_string (byte[] value)
        {
            return byte_to_string(value, " ");
        }
        /// <summary>
        /// 바이트 배열을 문자열로 변경하는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="replace_char"></param>
        /// <returns></returns>
        public static string byte_to_string (byte[] value, string replace_char)
        {
            try
            {
                string res = "";
                // BitConverter writes "0A-1B", and the dashes are replaced by the separator. With
                // the default " " the result is "0A 1B". Null input returns "".
                res = BitConverter.ToString(value).Replace("-", replace_char);
                return res;
            }
            catch
            {
                return "";

            }
        }
        /// <summary>
        /// byte를 utf8로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string byte_to_utf8 (byte[] value)
        {
            try
            {
                return Encoding.UTF8.GetString(value);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// byte 배열을 int32 가수로 변경한다.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int byte_to_int32 (byte[] data)
        {
            // Expects big-endian bytes. zBYTE.reverse flips them before BitConverter reads them on
            // little-endian Windows, so 00 00 01 00 gives 256. Any length other than 4 gives 0.
            if (data == null || data.Length != 4) return 0;
            data = zBYTE.reverse(data);
            return BitConverter.ToInt32(data, 0);

        }
        /// <summary>
        /// byte NOT
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte byte_not (byte value)
        {
            return (byte)~value;
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot">소수점 표현할 자리수</param>
        /// <param name="last_zero_hide">맨 끝자리가 0일 때 0을 표시할 것인지 말 것인지 결정하는 기능</param>
        /// <returns></returns>
        public static string chipher (string value, int dot, bool last_zero_hide)
        {
            // Commas and spaces are stripped so already formatted text can be reformatted.
            value = value.Replace(",", "");
            value = value.Replace(" ", "");
            // Only the exact text "0" returns "0". An unparseable value and any value that parses
            // to zero, such as "0.0", return an empty string.
            if (value == "0") return "0";
            double temp;
            double.TryParse(value, out temp);
            if (temp == 0) return "";
            // rule 정의
            string rule = "#,##0.";
            if (last_zero_hide)
            {
                while (dot > 0)
                {
                    rule += "#";
                    dot--;
                }
            }
            else
            {
                while (dot > 0)
                {
                    rule += "0";
                    dot--;
                }
            }

            // 리턴
            if (rule == "#,##0.") return temp.ToString(rule);
            else return temp.ToString(rule);
        }

        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string chipher (int value)
        {
            // With dot 0 the format is "#,##0.", and a trailing point with no digits prints none.
            // 1234567 gives "1,234,567".
            return chipher(value.ToString(), 0, true);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot">소수점 표현할 자리수</param>
        /// <returns></returns>
        public static string chipher (int value, int dot)
        {
            return chipher(value.ToString(), dot, true);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot">소수점 표현할 자리수</param>
        /// <param name="last_zero_hide">맨 끝자리가 0일 때 0을 표시할 것인지 말 것인지 결정하는 기능</param>
        /// <returns></returns>
        public static string chipher (int value, int dot, bool last_zero_hide)
        {
            return chipher(value.ToString(), dot, last_zero_hide);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string chipher (string value)
        {
            return chipher(value.ToString(), 0, true);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot">소수점 표현할 자리수</param>
        /// <returns></returns>
        public static string chipher (string value, int dot)
        {
            return chipher(value.ToString(), dot, true);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string chipher (double value)
        {
            // double.ToString uses the current culture, and the result is parsed back in the same
            // culture. Extreme values may be written in exponent form.
            return chipher(value.ToString(), 0, true);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot">소수점 표현할 자리수</param>
        /// <returns></returns>
        public static string chipher (double value, int dot)
        {
            return chipher(value.ToString(), dot, true);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot">소수점 표현할 자리수</param>
        /// <param name="last_zero_hide">맨 끝자리가 0일 때 0을 표시할 것인지 말 것인지 결정하는 기능</param>
        /// <returns></returns>
        public static string chipher (double value, int dot, bool last_zero_hide)
        {
            return chipher(value.ToString(), dot, last_zero_hide);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string chipher (object value)
        {
            // Null throws, because ToString is called before any check.
            return chipher(value.ToString(), 0, true);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot">소수점 표현할 자리수</param>
        /// <returns></returns>
        public static string chipher (object value, int dot)
        {
            return chipher(value.ToString(), dot, true);
        }
        /// <summary>
        /// 천단위 콤마를 찍어주고 소수점 자리를 정할 수 있는 기능. dot 값이 3이고 last_zero_hide가 false일 때, 0.1234 -> 0.123, 0.0001 -> 0.000
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot">소수점 표현할 자리수</param>
        /// <param name="last_zero_hide">맨 끝자리가 0일 때 0을 표시할 것인지 말 것인지 결정하는 기능</param>
        /// <returns></returns>
        public static string chipher (object value, int dot, bool last_zero_hide)
        {
            return chipher(value.ToString(), dot, last_zero_hide);
        }
        /// <summary>
        /// 천단위 콤마가 포함된 문자열을 64비트 가수로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double chipher_to_double (string value)
        {
            value = value.Replace(",", "");
            value = value.Replace(" ", "");
            double res;
            // Text that cannot be parsed returns 0.
            double.TryParse(value, out res);
            return res;
        }
        /// <summary>
        /// 천단위 콤마가 포함된 문자열을 32비트 정수로 변경해주는 기능. 소수점 이하는 버린다.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int chipher_to_int32 (string value)
        {
            // The cast truncates toward zero, so "-1,234.9" gives -1234. Values beyond the int
            // range do not produce a meaningful result.
            return (int)(chipher_to_double(value));
        }

        /// <summary>
        /// 문자열 값을 32비트 숫자로 변경해주는 기능. 16진수 표기법은 0x ~~~로 표현한다. 최대 4바이트로 인식한다.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int string_to_int32 (string value)
        {
            // Commas and spaces are removed before parsing, and the text is lower-cased so "0X" is
            // also treated as hex.
            value = value.Replace(",", "");
            value = value.Replace(" ", "");
            value = value.ToLower();

            int res = 0;
            if (
                value.Length >= 3
                && value[0] == '0'
                && value[1] == 'x'
                )
            {
                value = value.Remove(0, 2);
                // Only the first 8 hex digits are used, and longer input is cut off on the right.
                // Shorter input is left-padded to 8 digits, so "0x1A" becomes "0000001A" and gives
                // 26.
                if (value.Length > 8) value = value.Substring(0, 8);
                else if (value.Length < 8)
                {
                    if (value.Length == 1) value = "0000000" + value;
                    else if (value.Length == 2) value = "000000" + value;
                    else if (value.Length == 3) value = "00000" + value;
                    else if (value.Length == 4) value = "0000" + value;
                    else if (value.Length == 5) value = "000" + value;
                    else if (value.Length == 6) value = "00" + value;
                    else if (value.Length == 7) value = "0" + value;
                }
                byte[] by = string_to_byte(value);
                if (by == null)
                {

                }
                else
                {
                    if (by.Length == 4)
                    {
                        // The digits are read big-endian. "0xFFFFFFFF" shifts into the sign bit
                        // and gives -1.
                        res = (by[0] << 24) | (by[1] << 16) | (by[2] << 8) | (by[3]);
                    }
                }
            }
            else
            {
                // Decimal text that is not a whole int, such as "1.5", leaves the result at 0.
                int.TryParse(value, out res);
            }

            return res;
        }
        /// <summary>
        /// 문자열 값을 32비트 숫자로 변경해주는 기능. 16진수 표기법은 0x ~~~로 표현한다. 최대 4바이트로 인식한다.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int string_to_int32 (object value)
        {
            return string_to_int32(value.ToString());
        }
        /// <summary>
        /// 문자열 값을 64비트 숫자로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static long string_to_long (string value)
        {
            value = value.Replace(",", "");
            value = value.Replace(" ", "");

            long res = 0;
            // A failed parse sets the result to 0.
            long.TryParse(value, out res);
            return res;
        }
        /// <summary>
        /// 문자열 값을 64비트 가수로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double string_to_double (string value)
        {
            value = value.Replace(",", "");
            value = value.Replace(" ", "");
            double res;
            double.TryParse(value, out res);
            return res;
        }
        /// <summary>
        /// 문자열 값을 64비트 가수로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double string_to_double (object value)
        {
            return string_to_double(value.ToString());
        }
        /// <summary>
        /// 문자열 값을 32비트 가수로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static float string_to_float (string value)
        {
            value = value.Replace(",", "");
            value = value.Replace(" ", "");
            float res;
            float.TryParse(value, out res);
            return res;
        }
        /// <summary>
        /// 문자열 값을 32비트 가수로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static float string_to_float (object value)
        {
            return string_to_float(value.ToString());
        }
        /// <summary>
        /// 문자열 값을 true, false로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool string_to_bool (string value)
        {
            bool res;
            // Only "true" or "false", ignoring case and surrounding spaces, parse. Everything else
            // gives false.
            bool.TryParse(value, out res);
            return res;
        }
        /// <summary>
        /// 문자열 값을 true, false로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool string_to_bool (object value)
        {
            return string_to_bool(value.ToString());
        }
        /// <summary>
        /// 문자열 값을 16진법으로 해석하여 바이트 배열로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] string_to_byte (string value)
        {
            try
            {
                value = value.Replace(" ", "");
                // Every "0x" is removed, not only a leading one, and spaces are stripped. An odd
                // digit count gets a leading zero, so "abc" becomes 0A BC.
                value = value.Replace("0x", "");
                if (value.Length % 2 == 1) value = "0" + value;
                char[] cha = new char[value.Length];
                cha = value.ToCharArray();
                byte[] res = new byte[value.Length / 2];
                for (int i = 0; i < res.Length; i++)
                {
                    string temp = value.Substring(i * 2, 2);
                    // A non-hex pair throws, and the catch returns null for the whole input.
                    res[i] = Convert.ToByte(temp, 16);
                }
                return res;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 문자열 값을 16진법으로 해석하여 바이트 배열로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] string_to_byte (object value)
        {
            return string_to_byte(value.ToString());
        }
        /// <summary>
        /// 문자열 값을 16진법으로 해석하여 1바이트로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte string_to_1byte (string value)
        {
            value = value.Replace("0x", "");
            // Empty text or more than 2 hex digits gives 0, and so does an invalid digit.
            if (value.Length == 0 || value.Length > 2) return 0x00;
            if (value.Length == 1) value = "0" + value;
            byte res = 0;
            byte.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out res);
            return res;
        }
        /// <summary>
        /// 문자열 값을 16진법으로 해석하여 1바이트로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte string_to_1byte (object value)
        {
            return string_to_1byte(value.ToString());
        }
        /// <summary>
        /// 문자열을 ascii 코드로 변경해주는 기능. 0x0d는 Carriage Return, 0x0a는 Line Feed를 나타낸다.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="_0x0d">마지막에 Carriage Return을 붙일 것인가</param>
        /// <param name="_0x0a">마지막에 Line Feed를 붙일 것인가</param>
        /// <returns></returns>
        public static byte[] string_to_byte_ascii (string value, bool _0x0d, bool _0x0a)
        {
            // Empty text returns null instead of an empty array.
            if (value.Length == 0) return null;
            int add_value = 0;
            if (_0x0d) add_value++;
            if (_0x0a) add_value++;
            byte[] res = new byte[value.Length + add_value];
            for (int i = 0; i < value.Length; i++)
            {
                // The byte is the low 8 bits of each UTF-16 char, so characters above 0xFF lose
                // their high bits.
                res[i] = (byte)value[i];
            }
            // When both flags are set, CR is written before LF.
            if (add_value == 1)
            {
                if (_0x0d)
                {
                    res[value.Length] = 0x0d;
                }
                else if (_0x0a)
                {
                    res[value.Length] = 0x0a;
                }
            }
            else if (add_value == 2)
            {
                res[value.Length] = 0x0d;
                res[value.Length + 1] = 0x0a;
            }
            return res;
        }
        /// <summary>
        /// CSV 한 줄을 콤마로 분리한다. 따옴표 안의 콤마는 분리하지 않고 따옴표는 제거한다.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string[] string_csv_split (string value)
        {
            // The stop flag is true while inside quotes, and it toggles on every quote character,
            // including doubled quotes.
            Boolean stop = false;
            string Line = "";
            string[] res_test;
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '"') stop = !stop;

                if (value[i] == ',' && stop)
                {
                    // A comma inside quotes is replaced by a marker, so Split leaves it alone and
                    // it is restored afterwards. Input that already contains the marker character
                    // also comes out as commas.
                    Line += "◎";
                }
                else
                {
                    Line += value[i];
                }
            }
            res_test = Line.Split(',');
            for (int i = 0; i < res_test.Length; i++)
            {
                res_test[i] = res_test[i].Replace("◎", ",");
                // Every quote is removed, so an escaped "" inside a field disappears completely.
                res_test[i] = res_test[i].Replace("\"", "");
            }
            return res_test;
        }
        /// <summary>
        /// 실수를 소수점 dot 자리수까지만 남기고 버리는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot"></param>
        /// <returns></returns>
        public static double double_dot (double value, int dot)
        {
            double temp;
            double res;

            double deci = Math.Pow(10, dot);

            // Math.Truncate cuts toward zero, so 1.239 with dot 2 gives 123 and then 1.23.
            // The result of multiplying by 0.1^dot can carry small
            // floating-point error.
            temp = Math.Truncate(value * deci);
            deci = Math.Pow(0.1, dot);

            res = temp * deci;
            return res;
        }
        /// <summary>
        /// double 변수를 분리자가 없는 문자열로 만들어주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot"></param>
        /// <param name="last_zero_hide"></param>
        /// <returns></returns>
        public static string double_to_string (double value, int dot, bool last_zero_hide)
        {
            // Uses the same formatting as chipher without thousands separators, so zero becomes ""
            // unless it is the exact text "0".
            return chipher(value, dot, last_zero_hide).Replace(",", "");
        }
        /// <summary>
        /// 상한선 오버 구현용
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dot_up"></param>
        /// <returns></returns>
        public static double double_up_dot (double value, int dot_up)
        {
            double res;
            // Builds 10^-dot_up by parsing text, so the function multiplies by 10^dot_up. dot_up 3
            // turns 1.5 into 1500.
            res = string_to_double("1e-" + dot_up);

            return value / res;
        }
        /// <summary>
        /// 문자열을 utf-8 코드로 변경해주는 기능.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] utf8_to_byte (string value)
        {
            try
            {
                return Encoding.UTF8.GetBytes(value);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// int 가수를 byte 배열로 변경한다.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] int32_to_byte (int value)
        {
            // Writes big-endian, the reverse of BitConverter's little-endian order, and pairs with
            // byte_to_int32. 256 gives 00 00 01 00.
            byte[] res = BitConverter.GetBytes(value);
            res = zBYTE.reverse(res);
            return res;

        }
        /// <summary>
        /// 숫자를 한글로 표기해줌.
        /// </summary>
        /// <param name="lngNumber"></param>
        /// <returns></returns>
        public static string long_to_hangle (long lngNumber)
        {
            string[] strNumber = { "", "일", "이", "삼", "사", "오", "육", "칠", "팔", "구" };
            string[] strUnit = { "", "십", "백", "천" };
            string[] strFourUnit = { "", "만", "억", "조", "경" };

            string strBigNumber = string.Empty;
            // Negating long.MinValue overflows without a check and stays negative.
            if (lngNumber < 0)
            {
                strBigNumber = "마이너스 ";
                lngNumber = lngNumber * -1;
            }
            string tmpNumber = string.Format("{0}", lngNumber);
            string tmpResultBigNumber = string.Empty;
            bool isData = false;

            // Zero is handled before the digit loop, because that loop writes nothing for zero
            // digits.
            if (lngNumber == 0)
                return "영";

            for (int i = 0; i < tmpNumber.Length; i++)
            {
                // tmpNumberLocation counts positions from the right, starting at 1. Positions 1,
                // 5, 9 and so on carry the 만/억/조/경 group units.
                int tmpNumberLocation = tmpNumber.Length - i;
                if (tmpNumber.Substring(i, 1) != "0")
                {
                    isData = true;

                    if ((tmpNumberLocation - 1) % 4 == 0)
                    {
                        // A leading 1 before a group unit is written as just the unit, so 10000
                        // becomes 만 rather than 일만.
                        if (strFourUnit[(tmpNumberLocation - 1) / 4] != string.Empty && tmpNumber.Substring(i, 1) == "1")
                            tmpResultBigNumber += strFourUnit[(tmpNumberLocation - 1) / 4];
                        else
                            tmpResultBigNumber += strNumber[int.Parse(tmpNumber.Substring(i, 1))] + strFourUnit[(tmpNumberLocation - 1) / 4];

                        isData = false;
                    }
                    else
                    {
                        // A 1 before 십, 백 or 천 drops 일, so 1100 becomes 천백.
                        if (tmpNumber.Substring(i, 1) == "1")
                            tmpResultBigNumber += strUnit[(tmpNumberLocation - 1) % 4];
                        else
                            tmpResultBigNumber += strNumber[int.Parse(tmpNumber.Substring(i, 1))] + strUnit[(tmpNumberLocation - 1) % 4];
                    }
                }
                else
                {
                    // When a group's last digit is zero but the group had other digits, the group
                    // unit is still added, so 200000 becomes 이십만.
                    if (((tmpNumberLocation - 1) % 4 == 0) & isData)
                    {
                        tmpResultBigNumber += strFourUnit[(tmpNumberLocation - 1) / 4];
                        isData = false;
                    }

                }
            }
            return strBigNumber + tmpResultBigNumber;
        }
        /// <summary>
        /// 파일 경로가 주어지면 Base64 코드로 전환
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static string[] file_to_base64 (string file_path)
        {
            FileStream file;
            try
            {
                // If the file cannot be opened, for example when it is missing or locked, the
                // method returns null. The stream is not closed if a later step throws.
                file = File.Open(file_path, FileMode.Open);
            }
            catch
            {
                return null;
            }
            byte[] file_to_byte = new byte[file.Length];
            // The whole file is read into memory before the 100MB limit is checked.
            file.Read(file_to_byte, 0, (int)file.Length);
            file.Close();
            if (file_to_byte.Length > 104857600) return null; // 100MB보다 큰 파일은 읽지 않음.
            // The file is split into 100KB chunks with the last chunk shorter. For a 250KB file,
            // div is 2 and mod is 51200, giving 3 strings. An empty file gives an empty array.
            int div = file_to_byte.Length / 102400; // 100KB
            int mod = file_to_byte.Length % 102400; // 100KB

            int length = 0;
            if (mod == 0) length = div;
            else length = div + 1;

            string[] base64_strings = new string[length];

            MemoryStream ms = new MemoryStream();
            ms.Capacity = div * 102400 + mod;
            ms.Position = 0;
            ms.Write(file_to_byte, 0, file_to_byte.Length);
            ms.Position = 0;
            for (int i = 0; i < length; i++)
            {
                byte[] arr;
                if (i == length - 1)
                {
                    // The final chunk is exactly mod bytes, or a full chunk when the size divides
                    // evenly, so no zero padding is encoded.
                    arr = new byte[mod == 0 ? 102400 : mod];
                    ms.Read(arr, 0, arr.Length);
                }
                else
                {
                    arr = new byte[102400];
                    ms.Read(arr, 0, arr.Length);
                }
                base64_strings[i] = Convert.ToBase64String(arr);
            }
            ms.Close();
            return base64_strings;
        }
        public static void base64_to_file (string file_path, string[] base64_string)
        {
            // A null array or an empty path returns without creating the file.
            if (base64_string == null)
            {
                return;
            }
            if (file_path == null || file_path.Length == 0)
            {
                return;
            }

            // FileMode.Create overwrites an existing file. The chunks are decoded in order and
            // appended, which reverses file_to_base64.
            FileStream ns = new FileStream(file_path, FileMode.Create);
            for (int i = 0; i < base64_string.Length; i++)
            {
                // Invalid Base64 throws here and leaves the file open and partly written.
                byte[] read = Convert.FromBase64String(base64_string[i]);
                ns.Write(read, 0, read.Length);
            }

            ns.Close();
        }
        public static string string_to_db (string value)
        {
            // Backslashes are doubled first, so the backslashes added by the later quote escaping
            // are not doubled again.
            value = value.Replace("\\", "\\\\");
            value = value.Replace("'", "''");
            value = value.Replace("\"", "\\\"");
            return value;
        }
        public static string string_to_db (object value)
        {
            return string_to_db(value.ToString());
        }
        public static string string_to_db (int value)
        {
            return string_to_db(value.ToString());
        }
        public static string string_to_db (double value)
        {
            return string_to_db(value.ToString());
        }
        public static string string_to_db (float value)
        {
            return string_to_db(value.ToString());
        }
        /// <summary>
        /// byte 배열을 IEEE754 float 가수로 변경한다.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static float byte_to_IEEE754 (byte[] data)
        {
            // Big-endian bytes are reversed into BitConverter's order. For example, 3F 80 00 00
            // gives 1.0. Any length other than 4 gives 0.
            if (data == null || data.Length != 4) return 0;
            data = zBYTE.reverse(data);
            return BitConverter.ToSingle(data, 0);

        }
        /// <summary>
        /// IEEE754 float 가수를 byte 배열로 변경한다.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] IEEE754_to_byte (float data)
        {
            // Returns big-endian bytes, mirroring byte_to_IEEE754.
            byte[] res = BitConverter.GetBytes(data);
            res = zBYTE.reverse(res);
            return res;

        }
    }
}
