/*
 * Request carrying one GroupDTO to save, together with that group's Users list, which the GroupDTO
 * constructor starts empty.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using NDF.Service.Contracts.DTO;

namespace NDF.Service.Contracts.Services.Request
{
    [System.Serializable]
    [XmlRoot("saveGroupRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "saveGroupRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class SaveGroupRequest : BaseRequest
    {
        [DataMember(Name = "group")]
        [XmlElement("group")]
        public GroupDTO Group { get; set; }
    }
}
