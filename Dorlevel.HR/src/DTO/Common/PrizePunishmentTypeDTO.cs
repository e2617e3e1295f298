/*
 * Holds only a string Code for a prize or punishment type.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Common
{
    public class PrizePunishmentTypeDTO : IHRDTO
    {
        public string Code { get; set; }
    }
}
