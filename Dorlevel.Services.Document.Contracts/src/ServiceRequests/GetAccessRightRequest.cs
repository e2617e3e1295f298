/*
 * Data contract for looking up access rights, with the same four optional ids as the add request
 * but no permission flags.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class GetAccessRightRequest
    {
        [DataMember]
        public int? SsoUserId { get; set; }
        [DataMember]
        public int? GroupId { get; set; }
        [DataMember]
        public int? WorkspaceId { get; set; }
        [DataMember]
        public int? DocumentId { get; set; }
    }
}
