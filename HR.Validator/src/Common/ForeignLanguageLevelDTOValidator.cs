/*
 * Validates a foreign language level record with FluentValidation; its name length is the only
 * property checked.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;
using ObreVio.Objects.Domain.Common;

namespace HR.Validator.Common
{
    public class ForeignLanguageLevelDTOValidator : AbstractValidator<ForeignLanguageLevelDTO>
    {
        /// <summary>
        /// Length skips null values, so a missing Name is accepted.
        /// </summary>
        public ForeignLanguageLevelDTOValidator()
        {
            // Name is optional, capped at 100 characters.
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
