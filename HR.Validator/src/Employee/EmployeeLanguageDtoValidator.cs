/*
 * Checks an employee's three language slots with FluentValidation: each slot's learned-place text
 * is limited to 50 characters, and a slot with no language code must also have no reading,
 * writing, speaking or general code and no learned place. The slots are checked independently, so
 * filling slot 2 while slot 1 is empty passes.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Employee;

namespace HR.Validator.Employee
{
    public class EmployeeLanguageDtoValidator : AbstractValidator<EmployeeLanguageDTO>
    {
        public EmployeeLanguageDtoValidator()
        {
            // Length(0, 50) lets null through, so these rules only limit size; emptiness is
            // enforced by the conditional rules below.
            RuleFor(x => x.Language1LearnedPlace).Length(0, 50);
            RuleFor(x => x.Language2LearnedPlace).Length(0, 50);
            RuleFor(x => x.Language3LearnedPlace).Length(0, 50);

            // FluentValidation fills {PropertyName} and {PropertyValue} for whichever property
            // fails.
            var messageForEmpty = "{PropertyName} - {PropertyValue} should be empty if Language1 Code is empty";
            // The condition gates only the rules in this block; once Language1Code has a value,
            // the level codes may be set or left null.
            When(x => !x.Language1Code.HasValue, () =>
            {
                RuleFor(x => x.Language1ReadingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty);
                RuleFor(x => x.Language1WritingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty);
                RuleFor(x => x.Language1SpeakingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty);
                RuleFor(x => x.Language1GeneralCode).Must(x => !x.HasValue).WithMessage(messageForEmpty);
                // A whitespace value such as " " fails here, because it is neither null nor empty.
                RuleFor(x => x.Language1LearnedPlace).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty);
            });

            var messageForEmpty2 = "{PropertyName} - {PropertyValue} should be empty if Language2 Code is empty";
            // Same pairing as slot 1, gated on Language2Code.
            When(x => !x.Language2Code.HasValue, () =>
            {
                RuleFor(x => x.Language2ReadingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2WritingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2SpeakingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2GeneralCode).Must(x => !x.HasValue).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2LearnedPlace).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty2);
            });

            var messageForEmpty3 = "{PropertyName} - {PropertyValue} should be empty if Language3 Code is empty";
            // Same pairing as slot 1, gated on Language3Code.
            When(x => !x.Language3Code.HasValue, () =>
            {
                RuleFor(x => x.Language3ReadingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3WritingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3SpeakingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3GeneralCode).Must(x => !x.HasValue).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3LearnedPlace).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty3);
            });
        }
    }
}
