/*
 * Registers one server, described by a ServerDTO and sent under the member name server, with the
 * BaseRequest fields.
 */
using System.Runtime.Serialization;
using NDF.Service.Contracts.DTO;

namespace NDF.Service.Contracts.Services.Request
{
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "registerServerReq")]
    public sealed class RegisterServerRequest : BaseRequest
    {
        [DataMember(Name = "server")]
        public ServerDTO Server { get; set; }
    }
}
