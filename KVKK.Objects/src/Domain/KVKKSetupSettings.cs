/*
 * Setup values that XmlSerializer maps to a KVKKSetupSettings root, whose child element names
 * match the property names. The database type and product type are kept as strings, not as the
 * enum types.
 */
using KVKK.Objects.Enums;
using System;
using System.Xml.Serialization;

namespace KVKK.Objects.Domain
{
    [Serializable]
    [XmlRoot("KVKKSetupSettings")]
    public class KVKKSetupSettings
    {
        [XmlElement("ConnectionString")]
        public String ConnectionString { get; set; }

        [XmlElement("DatabaseType")]
        public String DatabaseType { get; set; }

        [XmlElement("WorkArea")]
        public String WorkArea { get; set; }

        [XmlElement("ProductType")]
        public String ProductType { get; set; }
    }
}
