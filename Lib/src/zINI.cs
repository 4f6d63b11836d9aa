/*
 * Reads and writes one INI file at a time through the Windows profile-string API. The path and the
 * error flags live in static fields that every call shares. open must run first to set the path;
 * write and the read methods then use it, and the typed readers convert the raw string with
 * zX_TO_X. close does nothing.
 */
namespace Lib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public class zINI
    {
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32.dll")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Clears both error flags. FileInfo resolves a relative path against the current
        /// directory, so a later directory change does not move the file.
        /// </summary>
        public static void open(string path)
        {
            read_error = false;
            write_error = false;

            ini_path = path;

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
            ini_path = fileInfo.FullName;
        }

        public static void close() { }

        /// <summary>
        /// Listed types are written with ToString, so bool becomes True or False, and float and
        /// double follow the current culture. Any other T writes an empty value. A failed write
        /// sets write_error, which stays set until open runs again.
        /// </summary>
        public static void write<T>(string section, string key, T value)
        {
            string val = "";
            if (typeof(T) == typeof(string)) val = value.ToString();
            else if (typeof(T) == typeof(int)) val = value.ToString();
            else if (typeof(T) == typeof(bool)) val = value.ToString();
            else if (typeof(T) == typeof(byte)) val = value.ToString();
            else if (typeof(T) == typeof(float)) val = value.ToString();
            else if (typeof(T) == typeof(double)) val = value.ToString();
            else if (typeof(T) == typeof(object)) val = value.ToString();

            if (WritePrivateProfileString(section, key, val, ini_path) == 0) write_error = true;
        }

        private static string read(string section, string key, Type type)
        {
            StringBuilder result = new StringBuilder(1024);
            // The sentinel default tells a missing key apart from an empty value: a missing key
            // gives null, an empty value gives an empty string. Values longer than the
            // 1024-character buffer come back truncated.
            zINI.GetPrivateProfileString(section, key, "sb is null", result, 0x400, ini_path);
            if (result.ToString() == "sb is null") return null;
            else return result.ToString();
        }

        /// <summary>
        /// Dispatches on T to the typed readers, boxing through object so the generic cast
        /// compiles. A missing key gives null, 0 or false, and an unlisted T gives default(T).
        /// </summary>
        public static T read<T>(string section, string key, T value)
        {
            if (typeof(T) == typeof(string)) return (T)(object)read(section, key);
            else if (typeof(T) == typeof(int)) return (T)(object)read_int32(section, key);
            else if (typeof(T) == typeof(bool)) return (T)(object)read_bool(section, key);
            else if (typeof(T) == typeof(byte)) return (T)(object)read_byte(section, key);
            else if (typeof(T) == typeof(float)) return (T)(object)read_float(section, key);
            else if (typeof(T) == typeof(double)) return (T)(object)read_double(section, key);
            else if (typeof(T) == typeof(object)) return (T)(object)read(section, key);
            else return default(T);
        }

        public static string read(string section, string key) { return read(section, key, typeof(string)); }

        public static int read_int32(string section, string key)
        {
            string result = read(section, key, typeof(int));
            if (result == null) return 0;
            else return zX_TO_X.string_to_int32(result);
        }

        public static bool read_bool(string section, string key)
        {
            string result = read(section, key, typeof(bool));
            if (result == null) return false;
            else return zX_TO_X.string_to_bool(result);
        }

        public static byte read_byte(string section, string key)
        {
            string result = read(section, key, typeof(byte));
            // The int is cast to byte with no range check, so in the default unchecked context 300
            // becomes 44.
            if (result == null) return 0;
            else return (byte)zX_TO_X.string_to_int32(result);
        }

        public static byte[] read_hex(string section, string key)
        {
            string result = read(section, key);
            if (result == null) return null;
            else return zX_TO_X.string_to_byte(result);
        }

        public static float read_float(string section, string key)
        {
            string result = read(section, key);
            if (result == null) return 0;
            else return zX_TO_X.string_to_float(result);
        }

        public static double read_double(string section, string key)
        {
            string result = read(section, key);
            if (result == null) return 0;
            else return zX_TO_X.string_to_double(result);
        }

        /// <summary>
        /// Empty until open sets it.
        /// </summary>
        private static string ini_path = "";

        public static bool read_error = false;
        public static bool write_error = false;
    }
}
