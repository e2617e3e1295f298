/*
 * Caps the text lengths of an organizational unit, including its department code, bounds its
 * status and validates each language entry.
 */
using FluentValidation;
using ObreVio.Objects.Domain.Organization;

namespace HR.Validator.Organizational
{
    public class OrgUnitDTOValidator : AbstractValidator<OrgUnitDTO>
    {
        public OrgUnitDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 100);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.DepartmentCode).Length(0, 8);
            // Status must lie between 0 and 1 inclusive, which for an integer allows only 0 or 1.
            RuleFor(x => x.Status).InclusiveBetween(0, 1); 
            RuleFor(x => x.Languages).SetCollectionValidator(new Common.MultiLanguageDTOValidator());
        }
    }
}
