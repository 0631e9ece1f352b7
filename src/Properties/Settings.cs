using System.Configuration;

namespace BELRATOR.Properties
{
    /// <summary>
    /// Ustawienia użytkownika: język aplikacji ("PL" lub "EN")
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("PL")]
        public string Jezyk
        {
            get { return (string)this["Jezyk"]; }
            set { this["Jezyk"] = value; }
        }
    }
}
