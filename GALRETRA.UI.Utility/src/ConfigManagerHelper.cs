using System.Configuration;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// Settings from the appSettings of the program's .config file.
    /// </summary>
    public static class ConfigManagerHelper
    {
        /// <summary>
        /// The setting as T, or defaultValue when the key is missing or empty. With addIfMissing
        /// a missing key is written to the config file with the default value.
        /// </summary>
        public static T GetValue<T>(string key, T defaultValue = default(T), bool addIfMissing = false)
        {
            var value = ConfigurationManager.AppSettings[key];
            if (value == null && addIfMissing)
            {
                var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.AppSettings.Settings.Add(key, defaultValue?.ToString());
                configuration.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            return string.IsNullOrEmpty(value) ? defaultValue : ObjectHelpers.ConvertType<T>(value);
        }
    }
}
