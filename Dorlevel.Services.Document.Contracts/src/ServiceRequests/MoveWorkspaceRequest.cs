/*
 * Data contract for moving a workspace: its optional id, an optional master workspace id and a
 * non-nullable order id.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class MoveWorkspaceRequest
    {
        [DataMember]
        public int? WorkspaceId { get; set; }
        [DataMember]
        public int? MasterWorkspaceId { get; set; }
        [DataMember]
        public int OrderId { get; set; }
    }
}
