/*
 * Server list response holding ServerDTO entries in an array that is null unless the service fills
 * it.
 */
using System.Runtime.Serialization;
using NDF.Service.Contracts.DTO;

namespace NDF.Service.Contracts.Services.Response
{
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "getServerListResp")]
    public sealed class GetServerListResponse : BaseResponse
    {
        [DataMember(Name = "servers")]
        public ServerDTO[] Servers { get; set; }
    }
}
