/*
 * Names a project to delete; the two flags choose whether its files and IIS applications go as
 * well.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    /// <summary>
    /// Wire names come from the Name values, not from the property names.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "deleteProjectReq")]
    public sealed class DeleteProjectRequest : BaseRequest
    {
        [DataMember(Name = "projectName")]
        public string ProjectName { get; set; }

        [DataMember(Name = "deleteFiles")]
        public bool DeleteFiles { get; set; }

        [DataMember(Name = "deleteIISApplications")]
        public bool DeleteIISApplications { get; set; }
    }
}
