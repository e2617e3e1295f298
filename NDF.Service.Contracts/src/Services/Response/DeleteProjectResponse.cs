/*
 * Deletion result; adds nothing to the common result fields.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Response
{
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "deleteProjectResp")]
    public class DeleteProjectResponse : BaseResponse
    {
    }
}
