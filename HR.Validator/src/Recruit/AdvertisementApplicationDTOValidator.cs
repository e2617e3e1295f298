/*
 * Requires a CV code on an AdvertisementApplicationDTO; NotEmpty rejects null as well as an empty
 * or default value.
 */
using FluentValidation;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    public class AdvertisementApplicationDTOValidator : AbstractValidator<AdvertisementApplicationDTO>
    {
        public AdvertisementApplicationDTOValidator()
        {
            RuleFor(x => x.CvCode).NotEmpty();

        }

    }
}
