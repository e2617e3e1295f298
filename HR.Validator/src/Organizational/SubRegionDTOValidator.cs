/*
 * Caps the lengths of a sub-region's code, name, parent main-region code, city code and optional
 * fields, and runs the multi-language validator over each language entry.
 */
using FluentValidation;

namespace HR.Validator.Organizational
{
    public class SubRegionDTOValidator : AbstractValidator<Dorlevel.HR.DTO.Organization.SubRegionDTO>
    {
        public SubRegionDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 100);
            RuleFor(x => x.MainRegionCode).Length(0, 8);
            RuleFor(x => x.CityCode).Length(0, 8);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.Languages).SetCollectionValidator(new Common.MultiLanguageDTOValidator());
        }
    }
}
