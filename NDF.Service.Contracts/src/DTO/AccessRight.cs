/*
 * Data contracts for access rights: AccessRightDTO pairs a code with a description, and
 * AccessRightListDTO wraps an array of them as a document root. Each member carries matching names
 * for both the XML serializer and the data contract serializer.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.DTO
{
    [Serializable]
    [XmlType("accessRightDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "accessRightDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class AccessRightDTO
    {
        [XmlElement("code")]
        [DataMember(Name = "code")]
        public string Code
        {
            get;
            set;
        }

        [XmlElement("desc")]
        [DataMember(Name = "desc")]
        public string Desc
        {
            get;
            set;
        }
    }

    [DataContract(Name = "accessRightList", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("accessRightList", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class AccessRightListDTO
    {
        /// <summary>
        /// XmlElement on an array writes each item as a repeated accessRights element, with no
        /// wrapping container element.
        /// </summary>
        [XmlElement("accessRights")]
        [DataMember(Name = "accessRights")]
        public AccessRightDTO[] AccessRights
        {
            get;
            set;
        }
    }
}
