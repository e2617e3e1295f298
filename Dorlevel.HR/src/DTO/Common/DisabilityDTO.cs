/*
 * A code-and-name pair for one disability entry.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Common
{
    public class DisabilityDTO : IHRDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
