/*
 * Holds only an integer Id for a prize or punishment reason.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Common
{
    public class PrizePunishmentReasonDTO : IHRDTO
    {
        public int Id { get; set; }
    }
}
