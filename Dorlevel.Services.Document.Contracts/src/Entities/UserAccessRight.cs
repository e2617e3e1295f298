using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// Permission row for a group or a user on a workspace or a document. Each flag is nullable, so
    /// a null must be treated as distinct from false.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserAccessRight : NEntity
    {
        /// <summary>
        /// Gets or sets an Id
        /// </summary>
        [DataMember]
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets an GroupId
        /// </summary>
        [DataMember]
        public int? GroupId { get; set; }

        /// <summary>
        /// Gets or sets an UserId
        /// </summary>
        [DataMember]
        public int? UserId { get; set; }

        /// <summary>
        /// Gets or sets an WorkspaceId
        /// </summary>
        [DataMember]
        public int? WorkspaceId { get; set; }

        /// <summary>
        /// Gets or sets an DocumentId
        /// </summary>
        [DataMember]
        public int? DocumentId { get; set; }

        /// <summary>
        /// Gets or sets an PermissionView
        /// </summary>
        [DataMember]
        public bool? PermissionView { get; set; }

        /// <summary>
        /// Gets or sets an PermissionCreate
        /// </summary>
        [DataMember]
        public bool? PermissionCreate { get; set; }

        /// <summary>
        /// Gets or sets an PermissionUpdate
        /// </summary>
        [DataMember]
        public bool? PermissionUpdate { get; set; }

        /// <summary>
        /// Gets or sets an PermissionDelete
        /// </summary>
        [DataMember]
        public bool? PermissionDelete { get; set; }


        /// <summary>
        /// EID comes from Id alone. The subject and target keys play no part in it.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return Id.ToString(); }
        }
    }
}
