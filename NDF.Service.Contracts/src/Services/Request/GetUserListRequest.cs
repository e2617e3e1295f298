/*
 * Request for users, optionally limited to one group. GroupId is nullable so the request can be
 * sent without a group.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [System.Serializable]
    [XmlRoot("getUserListRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "getUserListRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class GetUserListRequest : BaseRequest
    {
        [XmlElement("groupId")]
        [DataMember(Name = "groupId")]
        public int? GroupId { get; set; }
    }
}
