/*
 * Validator for EarnedLeaveDTO that registers no rules, so every instance validates successfully.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Absentee;

namespace HR.Validator.Absence
{
    public class EarnedLeaveDtoValidator : AbstractValidator<EarnedLeaveDTO>
    {
        public EarnedLeaveDtoValidator()
        {
        }
    }
}
