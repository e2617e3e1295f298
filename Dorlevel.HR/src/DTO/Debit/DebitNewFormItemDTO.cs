/*
 * An item line on a debit form: the material, its name, and an optional quantity and begin date,
 * with its own Code.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitNewFormItemDTO : IHRDTO
    {
        public int DebitFormCode { get; set; }
        public int DebitMaterialCode { get; set; }
        public string Name { get; set; }
        public int? Quantity { get; set; }
        public System.DateTime? BeginDate { get; set; }
        public int Code { get; set; }
    }
}
