using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitMaterialValueDTO : IHRDTO
    {
        public string DebitMaterialCode { get; set; }
        public int Code { get; set; }
        public string DebitFeatureCode { get; set; }
    }
}
