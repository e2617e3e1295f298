/*
 * Requires an application to name an account, a CV and an advertisement.
 */
using FluentValidation;


namespace HR.Validator.Recruit.Application
{
    public class CandidateApplicationDTOValidator : AbstractValidator<Dorlevel.HR.DTO.Recruit.Application.CandidateApplicationDTO>
    {
        public CandidateApplicationDTOValidator()
        {
            // NotEmpty rejects null, empty or whitespace strings and a type's default value.
            RuleFor(x => x.AccountId).NotEmpty();
            RuleFor(x => x.CvCode).NotEmpty();
            RuleFor(x => x.AdvertisementCode).NotEmpty();
        }
    }
}
