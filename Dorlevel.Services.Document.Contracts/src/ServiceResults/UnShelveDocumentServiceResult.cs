/*
 * Returns one DocumentShelveset, exposed as ShelveContent, in a service call result; every
 * constructor except the status and message one reports Succeed with an empty message.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class UnShelveDocumentServiceResult : NServiceCallResult
    {
        DocumentShelveset shelveSet;

        [DataMember]
        public DocumentShelveset ShelveContent
        {
            get { return shelveSet; }
            set { shelveSet = value; }
        }

        /// <summary>
        /// ShelveContent stays null.
        /// </summary>
        public UnShelveDocumentServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public UnShelveDocumentServiceResult(DocumentShelveset shelveSet)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // The reference is stored as given; a null shelveset still reports success.
            ShelveContent = shelveSet;
        }

        public UnShelveDocumentServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
