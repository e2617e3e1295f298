/*
 * One named value with its own Code, tied to the feature given by FeatureCode.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitFeatureValueDTO : IHRDTO
    {
        public int FeatureCode { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
