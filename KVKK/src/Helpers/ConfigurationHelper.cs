/*
 * Writes settings back to the running executable's config file, saves setup settings as XML under
 * the Program Files folder, and loads or clears the anonymization definition held by a library
 * helper. UpdateAppSetting and UpdateConnString follow the same steps: they open the executing
 * assembly's config file, change one entry, save the file, and refresh that section.
 * LoadAnonymousDefinition reads the first definition through the business layer and passes it to
 * the helper's Init. ClearCache empties that helper's cache.
 */
using KVKK.Business.Interfaces.Settings;
using KVKK.Business.Settings;
using KVKK.Lib.Constants;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Settings;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace KVKK.Helpers
{
    public class ConfigurationHelper
    {
        public static void UpdateAppSetting(string key, string value)
        {
            var configFile = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            // The key must already exist in appSettings, because the indexer's result is used
            // directly. This method changes an existing value and does not add a new entry.
            configFile.AppSettings.Settings[key].Value = value;
            configFile.Save();

            // Refreshing the section makes later ConfigurationManager reads return the saved value
            // instead of the cached one.
            ConfigurationManager.RefreshSection("appSettings");
        }

        public static void UpdateConnString(string key,string value)
        {
            var configFile = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            
            // Removing first and then adding replaces any entry with the same name, so one entry
            // remains for the key.
            configFile.ConnectionStrings.ConnectionStrings.Remove(key);
            configFile.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(key, value));

            // Modified mode writes only the properties that changed.
            configFile.Save(ConfigurationSaveMode.Modified);

            ConfigurationManager.RefreshSection("connectionStrings");
        }

        public static void UpdateSetupSettingsXml(KVKKSetupSettings settings)
        {
            // PROGRAMFILES(X86) is the 32-bit Program Files folder on 64-bit Windows. When that
            // variable is not set, the code falls back to the standard Program Files folder.
            string setupPath = Path.Combine(Environment.GetEnvironmentVariable("PROGRAMFILES(X86)") ?? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Contoso");
            string setupSettingsPath = Path.Combine(setupPath, KVKKConstants.KVKKDefaultFolderName, KVKKConstants.KVKKDefaultSetingsFileName);

            // Only setupPath is checked here. The file is created, or overwritten if it exists,
            // inside the subfolder named by the constant.
            if (Directory.Exists(setupPath))
            {
                using (FileStream fileStream = new FileStream(setupSettingsPath, FileMode.Create))
                {
                    XmlSerializer dbRemoteMonitorXmlSerializer = new XmlSerializer(typeof(KVKKSetupSettings));

                    dbRemoteMonitorXmlSerializer.Serialize(fileStream, settings);
                }
            }
            else
            {
                // The exception message includes the folder path that was checked.
                throw new Exception("Dosya bulunamadı. Path :" + setupPath);
            }

        }

        public static void LoadAnonymousDefinition()
        {
            IAnonymousDefinitionBusiness business = new AnonymousDefinitionBusiness();

            AnonymousDefinitionDTO definition = business.GetFirst();

            // When no definition exists, the helper's Init is not called.
            if (definition != null)
            {
                Lib.Helpers.AnonymousDefinitionHelper.Init(definition);
            }
        }

        public static void ClearCache()
        {
            Lib.Helpers.AnonymousDefinitionHelper.ClearCache();
        }
    }
}
