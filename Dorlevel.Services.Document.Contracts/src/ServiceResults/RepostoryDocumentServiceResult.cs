/*
 * Returns a single DocumentRepostory value as a service call result, reported as Succeed with an
 * empty message unless the status and message constructor is used.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class RepostoryDocumentServiceResult : NServiceCallResult
    {
        DocumentRepostory documentContent;

        [DataMember]
        public DocumentRepostory DocumentContent
        {
            get { return documentContent; }
            set { documentContent = value; }
        }

        /// <summary>
        /// DocumentContent stays null with a success status.
        /// </summary>
        public RepostoryDocumentServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public RepostoryDocumentServiceResult(DocumentRepostory content)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // Keeps the passed reference; a null content still yields a success status.
            DocumentContent = content;
        }

        public RepostoryDocumentServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
