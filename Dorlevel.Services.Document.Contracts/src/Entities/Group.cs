using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;
using System.Collections.Generic;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// Named group that carries its members in UserList. Id and the create fields have internal
    /// setters, so code outside this assembly cannot assign them. The serializer still fills them
    /// in.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Group : NEntity
    {
        /// <summary>
        /// Gets or sets an UserList
        /// </summary>
        [DataMember]
        public List<User> UserList { get; set; }

        /// <summary>
        /// Gets or sets an Id
        /// </summary>
        [DataMember]
        public int? Id { get; internal set; }

        /// <summary>
        /// Gets or sets an Name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets an DisplayName
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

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
        /// EID comes from Id alone and has no value until Id is set.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return Id.ToString(); }
        }
    }
}
