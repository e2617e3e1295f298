/*
 * User list response for XmlSerializer and the data contract serializer, with users under the
 * users element; Users is null unless assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Response
{
    [Serializable]
    [XmlRoot("getGroupListResponse", Namespace = ContractNamespace.WS_NAMESPACE)]
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "getUserListResponse")]
    public class GetUserListResponse : BaseResponse
    {
        [XmlElement("users")]
        [DataMember(Name = "users")]
        public List<NDF.Service.Contracts.DTO.UserDTO> Users { get; set; }
    }
}
