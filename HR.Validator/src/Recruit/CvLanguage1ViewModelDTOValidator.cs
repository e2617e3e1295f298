/*
 * Defines the validation rules for the first language entry of a CV. The language code is
 * required, and the proficiency codes and learned place are checked separately.
 */
using FluentValidation;
using FluentValidation.Results;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    public class CvLanguage1ViewModelDTOValidator : AbstractValidator<CvLanguage1ViewModelDTO>
    {
        public CvLanguage1ViewModelDTOValidator()
        {
            // NotNull makes the language itself mandatory, while the reading, writing and speaking
            // levels stay under Customize alone.
            RuleFor(x => x.Language1Code).NotNull();
            RuleFor(x => x.Language1ReadingCode).Customize();
            RuleFor(x => x.Language1WritingCode).Customize();
            RuleFor(x => x.Language1SpeakingCode).Customize();
            RuleFor(x => x.Language1LearnedPlace).Customize().Length(0, 50);
        }
    }
}
