/*
 * SSO user list response for both XmlSerializer and the data contract serializer; the constructor
 * starts SsoUsers as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using NDF.Service.Contracts.DTO;

namespace NDF.Service.Contracts.Services.Response
{
    [Serializable]
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "getSsoUsersResponse")]
    [XmlRoot("getSsoUsersResponse", Namespace = ContractNamespace.WS_NAMESPACE)]
    public class GetSsoUsersResponse : BaseResponse
    {
        [DataMember(Name = "ssoUsers")]
        [XmlElement("ssoUsers")]
        public List<SsoNDFUserDTO> SsoUsers { get; set; }

        /// <summary>
        /// XmlSerializer runs this constructor, but the data contract serializer does not, so a
        /// deserialized response can still hold null.
        /// </summary>
        public GetSsoUsersResponse()
        {
            SsoUsers = new List<SsoNDFUserDTO>();
        }
    }
}
