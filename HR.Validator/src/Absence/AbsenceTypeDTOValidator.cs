/*
 * Defines FluentValidation rules for AbsenceTypeDTO: Code and Name must be non-empty and within
 * length caps, and six other properties must be non-null.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Absentee;
using ObreVio.Objects.Domain.Absentee;

namespace HR.Validator.Absence
{
    public class AbsenceTypeDTOValidator : AbstractValidator<AbsenceTypeDTO>
    {
        public AbsenceTypeDTOValidator()
        {
            // NotEmpty already rejects empty values, so Length(0, 8) works as a 1–8 character
            // range; a 9-character code fails.
            RuleFor(o => o.Code).NotEmpty().Length(0, 8);
            RuleFor(o => o.Name).NotEmpty().Length(0, 250);
            RuleFor(x => x.Mandatory).NotNull();
            RuleFor(x => x.MaxUsageControl).NotNull();
            RuleFor(x => x.PaidUnPaid).NotNull();
            RuleFor(x => x.AbsenteeRecordForSaturday).NotNull();
            RuleFor(x => x.ReasonCodeRequired).NotNull();
            RuleFor(x => x.DailyOrHourly).NotNull();

        }
    }
}
