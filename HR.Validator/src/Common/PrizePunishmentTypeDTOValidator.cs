/*
 * Registers no rules, so any PrizePunishmentTypeDTO passes this validator.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;

namespace HR.Validator.Common
{
    public class PrizePunishmentTypeDTOValidator : AbstractValidator<PrizePunishmentTypeDTO>
    {
        public PrizePunishmentTypeDTOValidator()
        {
        }
    }
}
