/*
 * Limits the lengths of an organizational section DTO's code, name, optional fields and sub-region
 * code, restricts its status to a range, and validates each language entry.
 */
using FluentValidation;
using HR.Rest.Validator.Common;
using Dorlevel.HR.DTO.Administrative;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.Organization;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Common;

namespace HR.Rest.Validator.Organizational
{
    /// <summary>
    /// Yeni Validator eklendi 
    /// </summary>
    public class OrgSectionDTOValidator : AbstractValidator<OrgSectionDTO>
    {
        public OrgSectionDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 100);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.SubRegionCode).Length(0, 8);
            // Status passes only when it lies between 0 and 1 inclusive, so a value such as 2 or
            // -1 fails.
            RuleFor(x => x.Status).InclusiveBetween(0, 1);
            RuleFor(x => x.Languages).SetCollectionValidator(new MultiLanguageDTOValidator());

        }

    }
}
