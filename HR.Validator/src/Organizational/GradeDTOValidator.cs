/*
 * Caps the lengths of a grade's text fields with FluentValidation and checks each language entry
 * with the shared multi-language validator.
 */
using FluentValidation;

namespace HR.Validator.Organizational
{
    public class GradeDTOValidator : AbstractValidator<Dorlevel.HR.DTO.Organization.GradeDTO>
    {
        public GradeDTOValidator()
        {
            // Length(0, n) sets only a maximum, so an empty or null code still passes.
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 100);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.Languages).SetCollectionValidator(new Common.MultiLanguageDTOValidator());
        }
    }
}
