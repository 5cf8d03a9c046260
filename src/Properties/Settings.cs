/*
 * Keeps two per-user settings, a language string that defaults to "DE" and an integer add mode
 * that defaults to 0. Both are read and written through the ApplicationSettingsBase indexer on one
 * shared instance.
 */
namespace VokTool.Properties
{
    /// <summary>
    /// Benutzereinstellungen: Interface Sprache und Hinzufügen-Modus
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized makes the base class's property access thread-safe, so callers can share
        /// this instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DE")]
        public string Language
        {
            get { return ((string)(this["Language"])); }
            set { this["Language"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AddMode
        {
            // The cast unboxes the stored value, which must be an int.
            get { return ((int)(this["AddMode"])); }
            set { this["AddMode"] = value; }
        }
    }
}
