using SafetyHealthIntegration;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;

namespace IntegrationService.Util
{
    public class IntegrationUtils
    {
        /// <summary>
        /// Builds a new instance on every call, so a caller can change it without affecting other
        /// callers.
        /// </summary>
        public static AuthenticationData GetAuthenticationData()
        {
            return new AuthenticationData()
            {
                UserName = "<USERNAME>",
                Password = "<PASSWORD>"
            };
        }

        /// <summary>
        /// App.config dosyasında düzenleme yapmak için kullanılıyor.
        /// </summary>
        /// <param name="key">Eklenecek yada update yapılacak parametrenin adı</param>
        /// <param name="value">Eklenecek yada update yapılacak parametrenin değeri</param>
        public static void UpdateExeConfig(string key, string value)
        {
            // Only existing keys are changed. For a missing key the indexer returns null, and
            // setting Value throws NullReferenceException.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            config.AppSettings.Settings[key].Value = value;

            // Saves the configuration information in the configuration file.
            config.Save(ConfigurationSaveMode.Modified);

            // Force a reload of a changed section.
            ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
        }
    }
}
