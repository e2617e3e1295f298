using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;
using System.Collections.Generic;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// Folder node in the workspace tree. SubFolders nests children of the same type, and MasterId
    /// refers to another node. Path is sent with the node rather than computed here. Id, the create
    /// fields and IsActive have internal setters, so outside callers cannot change them.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Workspace : NEntity
    {
        /// <summary>
        /// Gets or sets an SubFolders
        /// </summary>
        [DataMember]
        public List<Workspace> SubFolders { get; set; }

        /// <summary>
        /// Gets or sets an Path
        /// </summary>
        [DataMember]
        public string Path { get; set; }

        /// <summary>
        /// Gets or sets an Id
        /// </summary>
        [DataMember]
        public int? Id { get; internal set; }

        /// <summary>
        /// Name is kept separate from DisplayName. Changing one does not change the other.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets an DisplayName
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets an Description
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets an OrderIndex
        /// </summary>
        [DataMember]
        public int? OrderIndex { get; set; }

        /// <summary>
        /// Gets or sets an CreateUserId
        /// </summary>
        [DataMember]
        public int? CreateUserId { get; internal set; }

        /// <summary>
        /// Gets or sets an CreateDate
        /// </summary>
        [DataMember]
        public DateTime? CreateDate { get; internal set; }

        /// <summary>
        /// Gets or sets an MasterId
        /// </summary>
        [DataMember]
        public int? MasterId { get; set; }

        /// <summary>
        /// Gets or sets an IsActive
        /// </summary>
        [DataMember]
        public bool? IsActive { get; internal set; }

        /// <summary>
        /// Gets or sets an DescriptionRequired
        /// </summary>
        [DataMember]
        public bool? DescriptionRequired { get; set; }


        /// <summary>
        /// EID comes from Id alone. Path and MasterId play no part in it.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return Id.ToString(); }
        }
    }
}
