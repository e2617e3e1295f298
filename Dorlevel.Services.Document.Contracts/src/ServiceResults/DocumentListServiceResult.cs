/*
 * Wraps an array of Documents as a service call result, set to Succeed with an empty message
 * unless the status and message constructor is used.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class DocumentListServiceResult : NServiceCallResult
    {
        private Documents[] _documentList;

        [DataMember]
        public Documents[] DocumentList
        {
            get { return _documentList; }
            set { _documentList = value; }
        }

        /// <summary>
        /// Leaves DocumentList null while still reporting success.
        /// </summary>
        public DocumentListServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public DocumentListServiceResult(List<Documents> docList)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // Copies the list into a new array; passing null throws NullReferenceException.
            DocumentList = docList.ToArray();
        }

        public DocumentListServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
