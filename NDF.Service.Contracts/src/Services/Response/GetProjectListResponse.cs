/*
 * Project list response; Projects is an array and stays null in the error responses built by
 * ManagementServiceConnect.
 */
using System.Runtime.Serialization;
using NDF.Service.Contracts.DTO;

namespace NDF.Service.Contracts.Services.Response
{
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "getProjectListResp")]
    public class GetProjectListResponse : BaseResponse
    {
        [DataMember(Name = "projects")]
        public ProjectDTO[] Projects { get; set; }
    }
}
