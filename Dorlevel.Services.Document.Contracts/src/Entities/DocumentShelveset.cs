using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// Stored draft of a document together with its file bytes. Id is a long here, unlike the int
    /// keys of the other entities, so anything reading EID back must parse it as a long.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentShelveset : NEntity
    {
        /// <summary>
        /// Gets or sets an Id
        /// </summary>
        [DataMember]
        public long? Id { get; set; }

        /// <summary>
        /// Gets or sets an DocumentId
        /// </summary>
        [DataMember]
        public int? DocumentId { get; set; }

        /// <summary>
        /// Gets or sets an Description
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets an FileName
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets an FileExtension
        /// </summary>
        [DataMember]
        public string FileExtension { get; set; }

        /// <summary>
        /// Gets or sets an UserId
        /// </summary>
        [DataMember]
        public int? UserId { get; set; }

        /// <summary>
        /// Gets or sets an CreateDate
        /// </summary>
        [DataMember]
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// Gets or sets an DocumentContent
        /// </summary>
        [DataMember]
        public byte[] DocumentContent { get; set; }


        /// <summary>
        /// EID comes from Id alone. A draft not yet stored has a null Id, so its EID carries no
        /// value until one is assigned.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return Id.ToString(); }
        }
    }
}
