/*
 * Validates a CvCommunicationDTO's address and contact fields with text length caps, the shared
 * PhoneNumber pattern for each of the three phones, and an email check on the second address.
 */
using FluentValidation;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    public class CvCommunicationDTOValidator : AbstractValidator<CvCommunicationDTO>
    {
        public CvCommunicationDTOValidator()
        {
            RuleFor(x => x.HomeAddress).Customize().Length(0, 100);
            // The four location codes get only Customize, with no length or format rule here.
            RuleFor(x => x.HomeCountryCode).Customize();
            RuleFor(x => x.HomeCityCode).Customize();
            RuleFor(x => x.HomeTownCode).Customize();
            RuleFor(x => x.HomeLocalityCode).Customize();

            RuleFor(x => x.HomePostalCode).Customize().Length(0, 10);
            // Length is checked before the pattern, so a value over 30 characters can report both
            // a length failure and a pattern failure.
            RuleFor(x => x.HomePhone).Customize().Length(0, 30).Matches(RegexConstants.PhoneNumber);
            RuleFor(x => x.PersonelGSM).Customize().Length(0, 30).Matches(RegexConstants.PhoneNumber);
            RuleFor(x => x.OtherPhone).Customize().Length(0, 30).Matches(RegexConstants.PhoneNumber);
            RuleFor(x => x.SecondEmail).Customize().Length(0, 250).EmailAddress();
            RuleFor(x => x.WebAdress).Customize().Length(0, 255);

        }

    }
}
