/*
 * Identifies the server to unregister by host name only; it does not derive from BaseRequest.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "registerServerReq")]
    public sealed class UnregisterServerRequest
    {
        [DataMember(Name = "hostName")]
        public string HostName { get; set; }
    }
}
