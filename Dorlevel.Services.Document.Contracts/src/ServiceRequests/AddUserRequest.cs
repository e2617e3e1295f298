/*
 * Data contract for adding a user, pairing a non-nullable integer SSO user id with a display name.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class AddUserRequest
    {
        [DataMember]
        public int SsoUserId { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
    }
}
