/*
 * Data contract sending scanned image bytes for OCR, with a flag asking for PDF output as well.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class OcrDocumentRequest
    {
        [DataMember]
        public byte[] ScannerImage { get; set; }

        [DataMember]
        public bool GeneratePdfOutput { get; set; }
    }
}
