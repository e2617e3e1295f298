/*
 * Carries an array of document change sets back from a service call, on top of the base call
 * result's status and message. Every constructor except the status and message one reports Succeed
 * with an empty message, so a failure can only be reported through that last constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class ChangeSetDocumentServiceResult : NServiceCallResult
    {
        private DocumentChangeSet[] changeSets;

        [DataMember]
        public DocumentChangeSet[] ChangeSets
        {
            get { return changeSets; }
            set { changeSets = value; }
        }

        public ChangeSetDocumentServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public ChangeSetDocumentServiceResult(List<DocumentChangeSet> changeSets)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // List.ToArray copies the items, so later changes to the caller's list don't reach the
            // result; a null list throws NullReferenceException.
            ChangeSets = changeSets.ToArray();
        }

        public ChangeSetDocumentServiceResult(DocumentChangeSet changeSet)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            ChangeSets = new DocumentChangeSet[] { changeSet };
        }

        public ChangeSetDocumentServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
