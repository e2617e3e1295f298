/*
 * Validator for AbsenceTypeReasonDTO that registers no rules, so every instance passes validation.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Absentee;
using ObreVio.Objects.Domain.Absentee;

namespace HR.Validator.Absence
{
    public class AbsenceTypeReasonDTOValidator : AbstractValidator<AbsenceTypeReasonDTO>
    {
        public AbsenceTypeReasonDTOValidator()
        {
        }
    }
}
