/*
 * Requires a visa type's code, at most 8 characters, and its name, at most 50, and caps its remark
 * at 100.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Employee;

namespace HR.Validator.Common
{
    public class VisaTypeDTOValidator : AbstractValidator<VisaTypeDTO>
    {
        public VisaTypeDTOValidator()
        {
            RuleFor(x => x.Code).NotEmpty().Length(0, 8);
            RuleFor(x => x.Name).NotEmpty().Length(0, 50);
            RuleFor(x => x.Remark).Length(0, 100);
        }
    }
}
