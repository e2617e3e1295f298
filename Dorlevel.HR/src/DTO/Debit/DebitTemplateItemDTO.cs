/*
 * An item of a debit template naming a material with an optional quantity, like a form item but
 * with no date.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitTemplateItemDTO : IHRDTO
    {
        public int DebitTemplateCode { get; set; }
        public int DebitMaterialCode { get; set; }
        public string Name { get; set; }
        public int? Quantity { get; set; }
        public int Code { get; set; }
    }
}
