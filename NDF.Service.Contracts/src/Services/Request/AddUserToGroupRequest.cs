/*
 * Request to add users to a group, holding an array of UserDTO entries and the target group id.
 * The array is serialized under the element name userId, with one element per user.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using NDF.Service.Contracts.DTO;

namespace NDF.Service.Contracts.Services.Request
{
    [System.Serializable]
    [XmlRoot("addUserToGroupRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "addUserToGroupRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class AddUserToGroupRequest : BaseRequest
    {
        [DataMember(Name = "userId")]
        [XmlElement("userId")]
        public UserDTO[] Users { get; set; }

        [XmlElement("groupId")]
        [DataMember(Name = "groupId")]
        public int GroupId { get; set; }
    }
}
