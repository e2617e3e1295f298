/*
 * Links an absence record to a stored document and carries a flag for printing the absence form.
 */
using ObreVio.Objects.Domain.Base;

namespace ObreVio.Objects.Domain.Absentee
{
    public class AbsenteeDocumentDTO : IHRDTO
    {
        public int Id { get; set; }
        public int DocumentId { get; set; }
        public bool IsAbsenceFormPrintEnable { get; set; }
        public DocumentDTO Document { get; set; }
    }
}
