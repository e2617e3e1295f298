/*
 * Empty server list request; it has no members and no BaseRequest base.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "getServerListReq")]
    public sealed class GetServerListRequest
    {
        public GetServerListRequest()
        {
        }
    }
}
