/*
 * Data contract asking for the custom columns of one workspace, given by a non-nullable id.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class GetCustomColumnsRequest
    {
        [DataMember]
        public int WorkspaceId { get; set; }
    }
}
