/*
 * Request carrying an array of ProjectDTO entries, each with its menu tree and pages, to be saved
 * in one call.
 */
using System.Runtime.Serialization;
using NDF.Service.Contracts.DTO;

namespace NDF.Service.Contracts.Services.Request
{
    [DataContract(Name = "saveMenuListReq", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public sealed class SaveMenuListRequest : BaseRequest
    {
        [DataMember(Name = "projects")]
        public ProjectDTO[] Projects { get; set; }
    }
}
