using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// Link between two documents. It has no surrogate key, so the pair of ids identifies the row.
    /// </summary>
    [Serializable]
    [DataContract]
    public class LinkedDocument : NEntity
    {
        /// <summary>
        /// Gets or sets an DocumentId
        /// </summary>
        [DataMember]
        public int? DocumentId { get; set; }

        /// <summary>
        /// Gets or sets an LinkedDocumentId
        /// </summary>
        [DataMember]
        public int? LinkedDocumentId { get; set; }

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
        /// The two ids are joined with a separator. The order matters, so a link from A to B gets
        /// a different EID than a link from B to A.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return DocumentId.ToString() + "_" + LinkedDocumentId.ToString(); }
        }
    }
}
