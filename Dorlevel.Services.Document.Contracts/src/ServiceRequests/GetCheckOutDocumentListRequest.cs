/*
 * Adds an optional check-out user id to the inherited workspace, paging and custom-column-value
 * options of the document list request.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class GetCheckOutDocumentListRequest : GetDocumentListRequest
    {
        [DataMember]
        public int? CheckOutSsoUserId { get; set; }
    }
}
