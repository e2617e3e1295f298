using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitTemplateDTO : IHRDTO
    {
        public string Code { get; set; }
    }
}
