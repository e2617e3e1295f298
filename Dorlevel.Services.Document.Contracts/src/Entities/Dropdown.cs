using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;
using System.Collections.Generic;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// Named list of selectable values. The items travel inside the object, so a single call
    /// returns the whole list.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Dropdown : NEntity
    {
        /// <summary>
        /// Servisler uzerinden gelen listenin gonderilmesi icin eklendi
        /// </summary>
        [DataMember]
        public List<DropdownItem> DropDownItems { get; set; }

        /// <summary>
        /// Gets or sets an Id
        /// </summary>
        [DataMember]
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets an Name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets an Description
        /// </summary>
        [DataMember]
        public string Description { get; set; }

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
        /// EID comes from Id only. The list of items plays no part in it.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return Id.ToString(); }
        }
    }
}
