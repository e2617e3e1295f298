/*
 * Describes a server host: its host name, the IIS version as an integer and whether it runs as
 * 32-bit. Element names match for XML and data contract serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.DTO
{
    [Serializable]
    [DataContract(Name = "serverDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("serverDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public sealed class ServerDTO
    {
        [DataMember(Name = "hostName")]
        [XmlElement("hostName")]
        public string HostName
        {
            get;
            set;
        }

        /// <summary>
        /// IISVersion is a plain int, so a missing value reads back as 0.
        /// </summary>
        [XmlElement("iisVersion")]
        [DataMember(Name = "iisVersion")]
        public int IISVersion
        {
            get;
            set;
        }

        [DataMember(Name = "is32Bit")]
        [XmlElement("is32Bit")]
        public bool Is32Bit
        {
            get;
            set;
        }
    }
}
