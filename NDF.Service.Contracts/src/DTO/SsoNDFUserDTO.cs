/*
 * User contract with a numeric Id, a user name, a combined name-and-surname text and an admin
 * flag, serialized under matching names in both formats.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.DTO
{
    [Serializable]
    [DataContract(Name = "ssoUserDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("ssoUserDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class SsoNDFUserDTO
    {
        /// <summary>
        /// Selected is kept out of both serializers, so it exists only on the local object and
        /// reads false after deserialization.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public bool Selected { get; set; }


        [DataMember(Name = "id")]
        [XmlElement("id")]
        public int Id
        {
            get;
            set;
        }

        [XmlElement("userName")]
        [DataMember(Name = "userName")]
        public string UserName
        {
            get;
            set;
        }

        [XmlElement("nameSurname")]
        [DataMember(Name = "nameSurname")]
        public string NameSurname
        {
            get;
            set;
        }

        [DataMember(Name = "isAdmin")]
        [XmlElement("isAdmin")]
        public bool IsAdmin
        {
            get;
            set;
        }
    }
}
