/*
 * Returns a list of DocumentSearchContent items in a service call result; the empty and list
 * constructors report Succeed with an empty message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class SearchDocumentServiceResult : NServiceCallResult
    {
        List<DocumentSearchContent> findList;

        [DataMember]
        public List<DocumentSearchContent> FindList
        {
            get { return findList; }
            set { findList = value; }
        }

        /// <summary>
        /// FindList stays null here.
        /// </summary>
        public SearchDocumentServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public SearchDocumentServiceResult(List<DocumentSearchContent> findList)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // The caller's list is kept by reference, not copied, unlike the array-based results
            // such as DocumentListServiceResult.
            FindList = findList;
        }

        public SearchDocumentServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
