/*
 * Data contract for shelving a document: an optional document id, a file name, a description and
 * the content bytes.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class ShelveDocumentRequest
    {
        [DataMember]
        public int? DocumentId { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public byte[] Content { get; set; }
    }
}
