/*
 * User entry held in a GroupDTO member list and sent in AddUserToGroupRequest. Id and SsoUserId
 * are both nullable ints, so either may be absent when the user is serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.DTO
{
    [Serializable]
    [XmlType("userDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "userDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class UserDTO
    {
        [XmlElement("id")]
        [DataMember(Name = "id")]
        public int? Id { get; set; }

        [XmlElement("ssoUserId")]
        [DataMember(Name = "ssoUserId")]
        public int? SsoUserId { get; set; }

        [DataMember(Name = "name")]
        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("description")]
        [DataMember(Name = "description")]
        public string Description { get; set; }
    }
}
