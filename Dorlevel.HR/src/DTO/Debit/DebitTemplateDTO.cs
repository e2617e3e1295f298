/*
 * A debit template identified by Code and shown by Name.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Debit
{
    public class DebitTemplateDTO : IHRDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
