using System.Configuration;

namespace Zalvalix.MelveTec.Software.DriveScan.Properties
{
    /// <summary>
    /// User settings, kept in DriveScan.exe.config (userSettings) and editable there.
    /// language: "en" or "zh-CHS"; version: 1 user edition, 2 debug edition;
    /// testmsg: prefix of the offline data files of the debug edition.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Mono reads user settings only from user.config: the defaults come from DriveScan.exe.config as under .NET
        /// </summary>
        private Settings()
        {
            ClientSettingsSection section = ConfigurationManager.GetSection("userSettings/" + GetType().FullName) as ClientSettingsSection;
            if (section != null)
            {
                foreach (SettingElement element in section.Settings)
                {
                    if (Properties[element.Name] != null)
                    {
                        Properties[element.Name].DefaultValue = element.Value.ValueXml.InnerText;
                    }
                }
            }
        }

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("en")]
        public string language
        {
            get { return (string)this["language"]; }
            set { this["language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int version
        {
            get { return (int)this["version"]; }
            set { this["version"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string testmsg
        {
            get { return (string)this["testmsg"]; }
            set { this["testmsg"] = value; }
        }
    }
}
