/*
 * Data contract that identifies the custom column to delete by its integer id alone.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class DeleteCustomColumnRequest
    {
        [DataMember]
        public int CustomColumnId { get; set; }
    }
}
