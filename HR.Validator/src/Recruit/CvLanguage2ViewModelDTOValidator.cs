/*
 * Defines the validation rules for the second language entry of a CV. The language code is
 * required, and the proficiency codes and learned place are checked separately.
 */
using FluentValidation;
using FluentValidation.Results;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    public class CvLanguage2ViewModelDTOValidator : AbstractValidator<CvLanguage2ViewModelDTO>
    {
        public CvLanguage2ViewModelDTOValidator()
        {
            // Only Language2Code is mandatory. The learned place below may be null or empty but is
            // capped at 50 characters.
            RuleFor(x => x.Language2Code).NotNull();
            RuleFor(x => x.Language2ReadingCode).Customize();
            RuleFor(x => x.Language2WritingCode).Customize();
            RuleFor(x => x.Language2SpeakingCode).Customize();
            RuleFor(x => x.Language2LearnedPlace).Customize().Length(0, 50);
        }
    }
}
