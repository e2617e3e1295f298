using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitFeatureValueDTO : IHRDTO
    {
        public string FeatureCode { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
