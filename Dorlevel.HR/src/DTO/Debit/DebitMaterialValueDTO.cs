/*
 * Links a debit material to a debit feature by their codes, with a Code of its own.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitMaterialValueDTO : IHRDTO
    {
        public int DebitMaterialCode { get; set; }
        public int Code { get; set; }
        public int DebitFeatureCode { get; set; }
    }
}
