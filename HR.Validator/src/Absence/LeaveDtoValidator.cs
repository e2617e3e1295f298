/*
 * Validator for LeaveDTO that registers no rules, so every instance validates successfully.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Absentee;
using ObreVio.Objects.Domain.Absentee;

namespace HR.Validator.Absence
{
    public class LeaveDtoValidator : AbstractValidator<LeaveDTO>
    {
        public LeaveDtoValidator()
        {
        }
    }
}
