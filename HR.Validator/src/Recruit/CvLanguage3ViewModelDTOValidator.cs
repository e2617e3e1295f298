/*
 * Defines the validation rules for the third language entry of a CV. The language code is
 * required, and the proficiency codes and learned place are checked separately.
 */
using FluentValidation;
using FluentValidation.Results;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    public class CvLanguage3ViewModelDTOValidator : AbstractValidator<CvLanguage3ViewModelDTO>
    {
        public CvLanguage3ViewModelDTOValidator()
        {
            // NotNull makes Language3Code required, while the reading, writing and speaking codes
            // go through Customize without a null check.
            RuleFor(x => x.Language3Code).NotNull();
            RuleFor(x => x.Language3ReadingCode).Customize();
            RuleFor(x => x.Language3WritingCode).Customize();
            RuleFor(x => x.Language3SpeakingCode).Customize();
            RuleFor(x => x.Language3LearnedPlace).Customize().Length(0, 50);
        }
    }
}
