/*
 * Caps a profession's code, name and optional fields at 8, 100 and 20 characters; unlike most
 * sibling validators it has no language checks.
 */
using FluentValidation;

namespace HR.Validator.Organizational
{
    public class ProfessionDTOValidator : AbstractValidator<Dorlevel.HR.DTO.Organization.ProfessionDTO>
    {
        public ProfessionDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 100);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
        }
    }
}
