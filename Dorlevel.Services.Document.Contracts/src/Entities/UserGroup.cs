using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// Membership row pairing a group with a user.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserGroup : NEntity
    {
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
        /// The dot keeps the two ids apart. For example, group 1 with user 23 gives "1.23", which
        /// differs from group 12 with user 3 giving "12.3".
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return GroupId.ToString() + "." + UserId.ToString(); }
        }
    }
}
