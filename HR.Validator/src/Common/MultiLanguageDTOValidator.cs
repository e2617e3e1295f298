/*
 * Requires a multi-language entry's record id, at most eight characters, and its language id, and
 * caps its description at 100 characters.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;
using ObreVio.Objects.Domain.Common;

namespace HR.Validator.Common
{
    public class MultiLanguageDTOValidator : AbstractValidator<MultiLanguageDTO>
    {
        public MultiLanguageDTOValidator()
        {
            RuleFor(x => x.RecordId).NotEmpty().Length(0, 8);
            RuleFor(x => x.Description).Length(0, 100);
            RuleFor(x => x.LangId).NotEmpty();
        }
    }
}
