/*
 * Keeps four user-scoped settings through ApplicationSettingsBase. Each property reads and writes
 * the base indexer under its own key, and the defaults 1, 1, 2 and "Français" apply until a value
 * is saved. Callers share the single instance returned by Default.
 */
using System.Configuration;

namespace ElsaZa.Properties
{
    /// <summary>
    /// The program's settings: the schema version, build and code, and the interface language.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so that access from several threads is serialized,
        /// and every caller of Default gets this same wrapped object.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int version
        {
            get { return (int)this["version"]; }
            set { this["version"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int build
        {
            get { return (int)this["build"]; }
            set { this["build"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("2")]
        public int code
        {
            get { return (int)this["code"]; }
            set { this["code"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Français")]
        public string Langue
        {
            get { return (string)this["Langue"]; }
            set { this["Langue"] = value; }
        }
    }
}
