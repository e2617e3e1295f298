using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// User known only by SsoId and display name, with no local key.
    /// </summary>
    [Serializable]
    [DataContract]
    public class User : NEntity
    {
        /// <summary>
        /// Gets or sets an SsoId
        /// </summary>
        [DataMember]
        public int? SsoId { get; set; }

        /// <summary>
        /// Gets or sets an DisplayName
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }


        /// <summary>
        /// EID is the SsoId, so users match across services by that id.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return SsoId.ToString(); }
        }
    }
}
