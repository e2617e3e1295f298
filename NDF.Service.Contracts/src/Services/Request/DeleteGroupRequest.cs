/*
 * Request naming the group to delete by its int id. As a BaseRequest it also carries an IpAddress
 * that is not serialized.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [System.Serializable]
    [XmlRoot("deleteGroupRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "deleteGroupRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class DeleteGroupRequest : BaseRequest
    {
        [DataMember(Name = "groupId")]
        [XmlElement("groupId")]
        public int GroupId { get; set; }
    }
}
