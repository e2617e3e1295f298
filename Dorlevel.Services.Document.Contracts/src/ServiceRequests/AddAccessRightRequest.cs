/*
 * Data contract for adding an access right: four optional ids (user, group, workspace and
 * document) and four document permission flags.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class AddAccessRightRequest
    {
        [DataMember]
        public int? SsoUserId { get; set; }
        [DataMember]
        public int? GroupId { get; set; }
        [DataMember]
        public int? WorkspaceId { get; set; }
        [DataMember]
        public int? DocumentId { get; set; }
        /// <summary>
        /// The permission flags are non-nullable, so any flag a caller leaves unset arrives as
        /// false rather than as absent.
        /// </summary>
        [DataMember]
        public bool PermissionViewDocument { get; set; }
        [DataMember]
        public bool PermissionCreateDocument { get; set; }
        [DataMember]
        public bool PermissionUpdateDocument { get; set; }
        [DataMember]
        public bool PermissionDeleteDocument { get; set; }
    }
}
