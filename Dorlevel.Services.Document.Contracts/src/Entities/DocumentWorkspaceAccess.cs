using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// Grants an access right on a workspace or a document. Both keys are nullable, so a row may
    /// name either one.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentWorkspaceAccess : NEntity
    {
        /// <summary>
        /// Gets or sets an Id
        /// </summary>
        [DataMember]
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets an AccessRightId
        /// </summary>
        [DataMember]
        public int? AccessRightId { get; set; }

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
        /// Gets or sets an CreateUserId
        /// </summary>
        [DataMember]
        public int? CreateUserId { get; set; }

        /// <summary>
        /// Gets or sets an CreateDate
        /// </summary>
        [DataMember]
        public DateTime? CreateDate { get; set; }


        /// <summary>
        /// EID comes from Id alone. Two unsaved rows with null Ids get the same EID.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return Id.ToString(); }
        }
    }
}
