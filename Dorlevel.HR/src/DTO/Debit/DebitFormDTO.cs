/*
 * A debit form for a receiving employee, with title and description; Status is nullable, so a form
 * may have none.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitFormDTO : IHRDTO
    {
        public int ReceiverEmployeeCode { get; set; }
        public int Code { get; set; }
        public string FormTitle { get; set; }
        public string FormDescription { get; set; }
        public int? Status { get; set; }
    }
}
