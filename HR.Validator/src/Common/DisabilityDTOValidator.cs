/*
 * Caps a disability name at 100 characters, with no other rule, so an empty name passes.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;

namespace HR.Validator.Common
{
    public class DisabilityDTOValidator : AbstractValidator<DisabilityDTO>
    {
        public DisabilityDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
