/*
 * Caps the lengths of a main region's code, name, city code and optional fields, and runs the
 * shared multi-language validator over every language entry.
 */
using FluentValidation;

namespace HR.Validator.Organizational
{
    public class MainRegionDTOValidator : AbstractValidator<Dorlevel.HR.DTO.Organization.MainRegionDTO>
    {
        public MainRegionDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 100);
            RuleFor(x => x.CityCode).Length(0, 8);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.Languages).SetCollectionValidator(new Common.MultiLanguageDTOValidator());
        }
    }
}
