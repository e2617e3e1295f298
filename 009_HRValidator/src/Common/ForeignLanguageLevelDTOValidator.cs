using FluentValidation;
using Dorlevel.HR.DTO.Common;

namespace HR.Validator.Common
{
    public class ForeignLanguageLevelDTOValidator : AbstractValidator<ForeignLanguageLevelDTO>
    {
        public ForeignLanguageLevelDTOValidator()
        {
            // Name is optional, capped at 100 characters.
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
