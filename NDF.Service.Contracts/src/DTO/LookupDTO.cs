/*
 * Generic lookup entry and its list wrapper. LookupDTO holds a numeric Id plus code, name,
 * description and metadata strings, and LookupListDTO returns an array of entries as the root of a
 * document.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.DTO
{
    [Serializable]
    [DataContract(Name = "lookupDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlType("lookupDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class LookupDTO
    {
        /// <summary>
        /// Id is a non-nullable long, so an entry that arrives without one reads back as 0.
        /// </summary>
        [XmlElement("id")]
        [DataMember(Name = "id")]
        public long Id
        {
            get;
            set;
        }

        [XmlElement("code")]
        [DataMember(Name = "code")]
        public string Code
        {
            get;
            set;
        }

        [XmlElement("name")]
        [DataMember(Name = "name")]
        public string Name
        {
            get;
            set;
        }

        [DataMember(Name = "desc")]
        [XmlElement("desc")]
        public string Desc
        {
            get;
            set;
        }

        [DataMember(Name = "metadata")]
        [XmlElement("metadata")]
        public string Metadata
        {
            get;
            set;
        }
    }

    [DataContract(Name = "lookupList", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("lookupList", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class LookupListDTO
    {
        /// <summary>
        /// XmlElement on the array writes the entries as repeated lookups elements directly under
        /// the root, with no extra wrapper element.
        /// </summary>
        [DataMember(Name = "lookups")]
        [XmlElement("lookups")]
        public LookupDTO[] Lookups
        {
            get;
            set;
        }
    }
}
