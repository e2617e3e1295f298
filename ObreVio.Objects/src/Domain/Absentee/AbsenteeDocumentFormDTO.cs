/*
 * Holds file bytes with their content type, one header name and value pair, and any error object.
 */
namespace ObreVio.Objects.Domain.Absentee
{
    public class AbsenteeDocumentFormDTO:IHRDTO
    {
        public byte[] Content { get; set; }
        public string ContentType { get; set; }
        public string HeaderName { get; set; }
        public string HeaderValue { get; set; } 
        public object Error { get; set; }
    }
}
