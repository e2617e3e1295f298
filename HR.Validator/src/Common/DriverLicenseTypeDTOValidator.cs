/*
 * Requires a driver license type name of no more than five characters and caps its description at
 * 250.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;
using ObreVio.Objects.Domain.Common;

namespace HR.Validator.Common
{
    public class DriverLicenseTypeDTOValidator : AbstractValidator<DriverLicenseTypeDTO>
    {
        public DriverLicenseTypeDTOValidator()
        {
            // NotNull lets an empty string through, which NotEmpty would reject.
            RuleFor(x => x.Name).NotNull().Length(0, 5);
            RuleFor(x => x.DriversLicenseDescription).Length(0, 250);
        }
    }
}
