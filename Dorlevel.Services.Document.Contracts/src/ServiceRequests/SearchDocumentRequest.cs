/*
 * Data contract for a document search: a search string, structured criteria, the workspace ids to
 * search and an old-documents flag.
 */
using Dorlevel.Services.Document.Contracts.DTOs;
using System.Runtime.Serialization;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class SearchDocumentRequest
    {
        [DataMember]
        public string SearchString { get; set; }
        [DataMember]
        public DocumentSearchCriteria SearchCriteria { get; set; }
        [DataMember]
        public int[] SearchWorkspaceIds { get; set; }
        [DataMember]
        public bool UseOldDocuments { get; set; }

        /// <summary>
        /// DataContractSerializer creates instances without running constructors, so this default
        /// applies only to objects built with new; a bool is false by default either way.
        /// </summary>
        public SearchDocumentRequest()
        {
            UseOldDocuments = false;
        }
    }
}
