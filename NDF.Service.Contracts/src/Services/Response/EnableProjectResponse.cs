/*
 * Result of enabling a project, carrying only the common result fields.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Response
{
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "enableProjectResp")]
    public sealed class EnableProjectResponse : BaseResponse
    {
    }
}
