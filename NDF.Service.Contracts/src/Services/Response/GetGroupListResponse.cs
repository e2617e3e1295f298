/*
 * Group list response prepared for both XmlSerializer and the data contract serializer, with
 * groups under the same element name in each; Groups is null unless assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Response
{
    [Serializable]
    [XmlRoot("getGroupListResponse", Namespace = ContractNamespace.WS_NAMESPACE)]
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "getGroupListResponse")]
    public class GetGroupListResponse : BaseResponse
    {
        [XmlElement("groups")]
        [DataMember(Name = "groups")]
        public List<NDF.Service.Contracts.DTO.GroupDTO> Groups { get; set; }
    }
}
