/*
 * Reads and writes the setup settings as an XML file. KVKKSetupSettings holds four strings, each
 * stored as its own element under a KVKKSetupSettings root, and TigerHRSetupSettingsUtil loads or
 * first-creates that file with XmlSerializer. Both methods act only when the location folder
 * exists. The folder and the file path are checked separately, so filePath must already be a full
 * path and not a name relative to location.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Gui.Settings
{
    [Serializable]
    [XmlRoot("KVKKSetupSettings")]
    public class KVKKSetupSettings
    {
        [XmlElement("ConnectionString")]
        public string ConnectionString { get; set; }


        [XmlElement("DatabaseType")]
        public string DatabaseType { get; set; }


        [XmlElement("WorkArea")]
        public string WorkArea { get; set; }


        [XmlElement("ProductType")]
        public string ProductType { get; set; } 
    }

    public class TigerHRSetupSettingsUtil
    {
        public static KVKKSetupSettings GetInstallSettings(string location, string filePath)
        {
            // Stays null when the folder or the file is missing, so callers must treat null as
            // meaning no saved settings. A file that doesn't match the XML shape makes Deserialize
            // throw instead.
            KVKKSetupSettings settings = null;
            if (Directory.Exists(location) && File.Exists(filePath))
            {
                using (FileStream stream = new FileStream(filePath, FileMode.Open))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(KVKKSetupSettings));
                    settings = (KVKKSetupSettings)serializer.Deserialize(stream);
                }
            }

            return settings;
        }

        public static void CreateIfNotExistInstallSettings(string location, string filePath, KVKKSetupSettings settings)
        {
            // An existing file is left as it is, so saved settings are never overwritten here. A
            // missing folder means nothing is written.
            if (Directory.Exists(location) && !File.Exists(filePath))
            {
                using (FileStream stream = new FileStream(filePath, FileMode.Create))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(KVKKSetupSettings));
                    serializer.Serialize(stream, settings);
                }
            }
        }
    }
}
