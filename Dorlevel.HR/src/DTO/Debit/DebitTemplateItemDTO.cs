using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitTemplateItemDTO : IHRDTO
    {
        public string DebitTemplateCode { get; set; }
        public int Code { get; set; }
    }
}
