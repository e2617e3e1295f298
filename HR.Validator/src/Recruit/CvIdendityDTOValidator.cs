/*
 * Defines the validation rules for the identity section of a CV. Each property gets its own rule,
 * and only UYRUGU and IdentityNo carry length caps.
 */
using FluentValidation;
using FluentValidation.Results;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    public class CvIdendityDTOValidator : AbstractValidator<CvIdendityDTO>
    {
        public CvIdendityDTOValidator()
        {
            RuleFor(x => x.UYRUGU).Customize().Length(0, 12);
            RuleFor(x => x.Nationality).Customize();
            RuleFor(x => x.CountryCode).Customize();
            // IdentityNo is capped at 11 characters, with no pattern check, so any characters up
            // to that length pass.
            RuleFor(x => x.IdentityNo).Customize().Length(0, 11);
            RuleFor(x => x.DateOfBirth).Customize();
            RuleFor(x => x.CountryOfBirthCode).Customize();
            RuleFor(x => x.CityOfBirthCode).Customize();
        }
    }
}
