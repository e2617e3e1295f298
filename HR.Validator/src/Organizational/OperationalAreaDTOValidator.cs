/*
 * Limits an operational area's name to 100 characters; an empty or null name still passes.
 */
using FluentValidation;

namespace HR.Validator.Organizational
{
    public class OperationalAreaDTOValidator : AbstractValidator<Dorlevel.HR.DTO.Organization.OperationalAreaDTO>
    {
        public OperationalAreaDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
