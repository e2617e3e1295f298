/*
 * A promotion reason with string code and name, two optional text fields and its reason type as
 * text.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Common
{
    public class PromotionReasonDTO : IHRDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Optional1 { get; set; }
        public string Optional2 { get; set; }
        public string PromotionReasonType { get; set; }
    }
}
