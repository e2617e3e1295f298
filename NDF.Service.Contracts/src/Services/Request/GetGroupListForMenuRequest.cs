/*
 * Request for the groups tied to one menu, identified by MenuId.
 * ManagementServiceConnectBase.GetGroupListForMenu passes it to the service unchanged.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [System.Serializable]
    [XmlRoot("getGroupListForMenuRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "getGroupListForMenuRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class GetGroupListForMenuRequest : BaseRequest
    {
        [XmlElement("menuId")]
        [DataMember(Name = "menuId")]
        public int MenuId { get; set; }
    }
}
