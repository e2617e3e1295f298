/*
 * Data contract for a paged document list: optional workspace id, page number, page size and a
 * flag to include custom column values; unset ints arrive as zero.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class GetDocumentListRequest
    {
        [DataMember]
        public int? WorkspaceId { get; set; }

        [DataMember]
        public int Page { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public bool SelectCustomColumnValues { get; set; }
    }
}
