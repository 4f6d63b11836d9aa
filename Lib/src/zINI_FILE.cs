/*
 * Stateless INI access through the Windows profile-string API: each call names the file, so
 * nothing is kept between calls. Write results are ignored. A read returns at most 2000
 * characters, and it returns an empty string both for a missing key and for an empty value.
 */
namespace Lib
{
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    public class zINI_FILE
    {
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32.dll")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        public static void ini_write(string section, string key, string value, string ini_path)
        {
            WritePrivateProfileString(section, key, value, ini_path);
        }

        public static string ini_read(string section, string key, string ini_path)
        {
            StringBuilder stringBuilder = new StringBuilder(2000);
            int num = GetPrivateProfileString(section, key, "", stringBuilder, 2000, ini_path);
            return stringBuilder.ToString();
        }
    }

}
