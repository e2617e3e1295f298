/*
 * Caps the text lengths of a department record, limits its status to the 0 to 1 range and
 * validates each language entry; every rule runs on its own and all failures are collected
 * together.
 */
using FluentValidation;
using ObreVio.Objects.Domain.Organization;

namespace HR.Validator.Organizational
{
    public class OrgDepartmentDTOValidator : AbstractValidator<OrgDepartmentDTO>
    {
        public OrgDepartmentDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 100);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.OrganizationalSectionCode).Length(0, 8);
            RuleFor(x => x.Status).InclusiveBetween(0, 1);
            RuleFor(x => x.Languages).SetCollectionValidator(new Common.MultiLanguageDTOValidator());
        }
    }
}
