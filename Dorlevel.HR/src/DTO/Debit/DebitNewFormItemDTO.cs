using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitNewFormItemDTO : IHRDTO
    {
        public string DebitFormCode { get; set; }
        public int Code { get; set; }
    }
}
