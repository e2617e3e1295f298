/*
 * Applies to a section the same checks as the department validator: capped text lengths, including
 * the parent sub-region code, a status between 0 and 1, and per-entry language checks.
 */
using FluentValidation;
using ObreVio.Objects.Domain.Organization;

namespace HR.Validator.Organizational
{
    public class OrgSectionDTOValidator : AbstractValidator<OrgSectionDTO>
    {
        public OrgSectionDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 100);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.SubRegionCode).Length(0, 8);
            RuleFor(x => x.Status).InclusiveBetween(0, 1);
            RuleFor(x => x.Languages).SetCollectionValidator(new Common.MultiLanguageDTOValidator());
        }
    }
}
