/*
 * Group data contract holding an optional Id, a name, a description and the member users, with the
 * same names under both XML and data contract serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.DTO
{
    [XmlType("groupDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "groupDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [System.Serializable()]
    public sealed class GroupDTO
    {
        [XmlElement("id")]
        [DataMember(Name = "id")]
        public int? Id { get; set; }

        [DataMember(Name = "name")]
        [XmlElement("name")]
        public string Name { get; set; }

        [DataMember(Name = "description")]
        [XmlElement("description")]
        public string Description { get; set; }

        [XmlElement("users")]
        [DataMember(Name = "users")]
        public List<UserDTO> Users { get; set; }

        /// <summary>
        /// Users starts as an empty list so callers can add members at once; the data contract
        /// serializer does not run constructors, so after that kind of deserialization Users can be
        /// null.
        /// </summary>
        public GroupDTO()
        {
            this.Users = new List<UserDTO>();
        }
    }
}
