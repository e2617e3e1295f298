/*
 * Registers no rules, so any PrizePunishmentReasonDTO passes this validator.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;

namespace HR.Validator.Common
{
    public class PrizePunishmentReasonDTOValidator : AbstractValidator<PrizePunishmentReasonDTO>
    {
        public PrizePunishmentReasonDTOValidator()
        {
        }
    }
}
