/*
 * Carries only the name of the project to disable, serialized as projectName.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "disableProjectReq")]
    public sealed class DisableProjectRequest : BaseRequest
    {
        [DataMember(Name = "projectName")]
        public string ProjectName { get; set; }
    }
}
