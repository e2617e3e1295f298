/*
 * Returns a document's byte content and its text content together in one service call result; the
 * content constructor and the empty one report Succeed with an empty message.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class OcrDocumentServiceResult : NServiceCallResult
    {
        byte[] documentByteContent;
        string documentTextContent;

        [DataMember]
        public byte[] DocumentByteContent
        {
            get { return documentByteContent; }
            set { documentByteContent = value; }
        }

        [DataMember]
        public string DocumentTextContent
        {
            get { return documentTextContent; }
            set { documentTextContent = value; }
        }

        public OcrDocumentServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        /// <summary>
        /// Both arguments are stored as given; the byte array is not copied, and either value may
        /// be null on a successful result.
        /// </summary>
        public OcrDocumentServiceResult(byte[] documentByteContent, string documentTextContent)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            DocumentByteContent = documentByteContent;
            DocumentTextContent = documentTextContent;
        }

        public OcrDocumentServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
