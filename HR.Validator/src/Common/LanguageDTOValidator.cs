/*
 * Validates a language record with FluentValidation, limiting only the length of its name.
 */
using FluentValidation;
using Dorlevel.HR.DTO.School;
using ObreVio.Objects.Domain.Common;

namespace HR.Validator.Common
{
    public class LanguageDTOValidator : AbstractValidator<LanguageDTO>
    {
        /// <summary>
        /// A null Name also passes, since Length ignores null.
        /// </summary>
        public LanguageDTOValidator()
        {
            // Name is optional, capped at 100 characters.
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
