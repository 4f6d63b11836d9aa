/*
 * Reads, writes and deletes string values under a fixed subkey of HKEY_CURRENT_USER\SOFTWARE, with
 * one subkey per company and application. The instance field reg holds the key opened by the last
 * call, and every method rebuilds the same path from company and app_name.
 */
using System;
using Microsoft.Win32;

namespace Lib
{
    /// <summary>
    /// 레지스트리 읽고 쓰기 조작 클래스
    /// </summary>
    public class zREGISTRY
    {
        RegistryKey reg = null;
        public bool reg_exist(string company, string app_name)
        {
            reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ZALRERIX" + @"\" + company + @"\" + app_name);
            if (reg == null) return false;
            return true;
        }
        public bool reg_write(string company, string app_name, string key, string value)
        {
            try
            {
                // Creates the subkey when it is missing, then reopens it writable, because the
                // read-only key left by reg_exist cannot be written.
                if (!reg_exist(company, app_name)) reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ZALRERIX" + @"\" + company + @"\" + app_name);
                reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ZALRERIX" + @"\" + company + @"\" + app_name, true);
                reg.SetValue(key, value);
            }
            catch
            {
                Console.WriteLine("reg_write() error");
                return false;
            }
            return true;
        }
        public string reg_read(string company, string app_name, string key)
        {
            try
            {
                reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ZALRERIX" + @"\" + company + @"\" + app_name, false);
                // A missing key or value throws here and returns an empty string, so an empty
                // result cannot tell an absent value from a stored empty one.
                return reg.GetValue(key).ToString();
            }
            catch
            {
                return "";
            }
        }
        public bool reg_delete(string company, string app_name)
        {
            if (!reg_exist(company, app_name)) return false;

            try
            {
                // Removes the application's subkey together with all values and subkeys beneath
                // it.
                Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\ZALRERIX" + @"\" + company + @"\" + app_name);
            }
            catch
            {
                return false;
            }

            return true;
        }
        public bool reg_delete(string company, string app_name, string key)
        {
            if (!reg_exist(company, app_name)) return false;

            try
            {
                reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ZALRERIX" + @"\" + company + @"\" + app_name, true);
                // false means a missing value is not an error, so deleting an absent value still
                // returns true.
                reg.DeleteValue(key, false);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }

}
