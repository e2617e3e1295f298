using Dorlevel.HR.DTO.Employee;
using FluentValidation;

namespace HR.Rest.Validator.Employee
{
    
    public class EmployeeLanguageDtoValidator : AbstractValidator<EmployeeLanguageDTO>
    {
        public EmployeeLanguageDtoValidator()
               : base()
        {


            // Length passes a null value, so an absent place is allowed. Any length from 0 to 50
            // passes, and 51 characters fails.
            RuleFor(x => x.Language1LearnedPlace).Length(0, 50);


            RuleFor(x => x.Language2LearnedPlace).Length(0, 50);


            RuleFor(x => x.Language3LearnedPlace).Length(0, 50);


            // FluentValidation fills in {PropertyName} and {PropertyValue} for each failing
            // property.
            var messageForEmpty = "{PropertyName} - {PropertyValue} should be empty if Language1 Code is empty";
            // Only a null Language1Code triggers these checks. An empty-string code counts as
            // given, so its levels are not forced empty.
            When(x => x.Language1Code == null, () =>
            {
                RuleFor(x => x.Language1ReadingCode).Must(x => x == null).WithMessage(messageForEmpty);
                RuleFor(x => x.Language1WritingCode).Must(x => x == null).WithMessage(messageForEmpty);
                RuleFor(x => x.Language1SpeakingCode).Must(x => x == null).WithMessage(messageForEmpty);
                RuleFor(x => x.Language1GeneralCode).Must(x => x == null).WithMessage(messageForEmpty);
                // Unlike the level codes, an empty string passes here as well as null. The
                // 50-character rule above still runs too.
                RuleFor(x => x.Language1LearnedPlace).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty);
            });
            var messageForEmpty2 = "{PropertyName} - {PropertyValue} should be empty if Language2 Code is empty";
            When(x => x.Language2Code == null, () =>
            {
                RuleFor(x => x.Language2ReadingCode).Must(x => x == null).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2WritingCode).Must(x => x == null).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2SpeakingCode).Must(x => x == null).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2GeneralCode).Must(x => x == null).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2LearnedPlace).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty2);
            });
            var messageForEmpty3 = "{PropertyName} - {PropertyValue} should be empty if Language3 Code is empty";
            When(x => x.Language3Code == null, () =>
            {
                RuleFor(x => x.Language3ReadingCode).Must(x => x == null).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3WritingCode).Must(x => x == null).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3SpeakingCode).Must(x => x == null).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3GeneralCode).Must(x => x == null).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3LearnedPlace).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty3);
            });

        }
    }
}
