using System.Configuration;

namespace Lib
{
    /// <summary>
    /// 프로그램 설정(exe.config의 appSettings) 읽기/쓰기.
    /// </summary>
    public class zCONFIG
    {
        /// <summary>
        /// 설정값 읽기. 없는 키는 ""를 돌려준다. 방금 저장한 값도 읽히도록 매번 파일에서 읽는다.
        /// </summary>
        public static string GetAppConfig(string key)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationElement setting = config.AppSettings.Settings[key];
            return setting == null ? "" : setting.Value;
        }
        /// <summary>
        /// 설정값 저장. exe.config의 appSettings에 바로 쓴다.
        /// </summary>
        public static void SetAppConfig(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null) config.AppSettings.Settings.Add(key, value);
            else config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
        }
        public static void SetAppConfig(string key, bool value)
        {
            SetAppConfig(key, value.ToString());
        }
    }
}
