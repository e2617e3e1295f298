/*
 * Returns document shelvesets as an array in a service call result, reported as Succeed with an
 * empty message except through the status and message constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class ShelveSetDocumentServiceResult : NServiceCallResult
    {
        DocumentShelveset[] shelveSets;

        [DataMember]
        public DocumentShelveset[] ShelveSets
        {
            get { return shelveSets; }
            set { shelveSets = value; }
        }

        /// <summary>
        /// ShelveSets is left null.
        /// </summary>
        public ShelveSetDocumentServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public ShelveSetDocumentServiceResult(List<DocumentShelveset> shelveSets)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // Copies the list into a fresh array; null input throws NullReferenceException, and
            // later edits to the list are not seen.
            ShelveSets = shelveSets.ToArray();
        }

        public ShelveSetDocumentServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
