/*
 * Request contracts for project lists. GetProjectListRequest carries an optional template type,
 * and the sealed GetProjectListWithAuthorizeMenuRequest adds an SSO user id.
 */
using System.Runtime.Serialization;
using NDF.Service.Contracts.Types.Enums;
using NDF.Service.Contracts.DTO;


namespace NDF.Service.Contracts.Services.Request
{
    [DataContract(Name = "getProjectListReq", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class GetProjectListRequest : BaseRequest
    {
        /// <summary>
        /// With no Name given, the member is serialized under its property name; TemplateType is
        /// nullable, so it may be left unset.
        /// </summary>
        [DataMember]
        public NDFTemplateType? TemplateType { get; set; }
    }

    [DataContract(Name = "getProjectListWithAuthorizeMenuReq", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public sealed class GetProjectListWithAuthorizeMenuRequest : GetProjectListRequest
    {
        /// <summary>
        /// NDF'i yöneten service içindeki admin user Id sini bu alanda yollaıyoruz
        /// </summary>
        [DataMember]
        public int SsoUserId { get; set; }
    }
}
