/*
 * Wraps a single SecurityInfoDTO under the SecurityInfo property.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.LFlow
{
    public class SecurityInfoParentDTO : IHRDTO
    {
        public SecurityInfoDTO SecurityInfo { get; set; }
    }
}
