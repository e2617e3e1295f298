/*
 * Request removing one user from one group, each given by a plain int id. Unlike
 * AddUserToGroupRequest, it takes a single user id rather than an array of UserDTO.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [System.Serializable]
    [XmlRoot("removeUserFromGroupRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "removeUserFromGroupRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class RemoveUserFromGroupRequest : BaseRequest
    {
        [XmlElement("groupId")]
        [DataMember(Name = "groupId")]
        public int GroupId { get; set; }

        [DataMember(Name = "userId")]
        [XmlElement("userId")]
        public int UserId { get; set; }
    }
}
