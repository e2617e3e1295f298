using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// One selectable entry of a dropdown list. DropdownId ties it to its owning list, and OrderId
    /// gives its position within that list.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DropdownItem : NEntity
    {
        /// <summary>
        /// Gets or sets an Id
        /// </summary>
        [DataMember]
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets an DropdownId
        /// </summary>
        [DataMember]
        public int? DropdownId { get; set; }

        /// <summary>
        /// Gets or sets an Value
        /// </summary>
        [DataMember]
        public int? Value { get; set; }

        /// <summary>
        /// Gets or sets an DisplayName
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets an OrderId
        /// </summary>
        [DataMember]
        public int? OrderId { get; set; }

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
        /// EID comes from Id, not from Value. Two items may carry the same Value and still be told
        /// apart.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return Id.ToString(); }
        }
    }
}
