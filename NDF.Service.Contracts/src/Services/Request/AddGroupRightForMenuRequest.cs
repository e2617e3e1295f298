/*
 * Request pairing a menu id with a group id, both plain ints. It does not derive from BaseRequest,
 * so it carries no IpAddress.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [System.Serializable]
    [XmlRoot("addGroupRightForMenuRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "addGroupRightForMenuRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class AddGroupRightForMenuRequest
    {
        [XmlElement("menuId")]
        [DataMember(Name = "menuId")]
        public int MenuId { get; set; }

        [DataMember(Name = "groupId")]
        [XmlElement("groupId")]
        public int GroupId { get; set; }
    }
}
