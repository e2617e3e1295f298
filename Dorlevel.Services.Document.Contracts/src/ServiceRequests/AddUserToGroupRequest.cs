/*
 * Data contract linking a user to a group by two non-nullable integer ids, which default to zero
 * if unsent.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class AddUserToGroupRequest
    {
        [DataMember]
        public int GroupId { get; set; }
        [DataMember]
        public int UserId { get; set; }
    }
}
