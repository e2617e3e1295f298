/*
 * Checks the lengths of a CvCandidateDTO's name, surname and email and the email's format, and
 * every rule first goes through the Customize extension.
 */
using FluentValidation;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    public class CvCandidateDTOValidator : AbstractValidator<CvCandidateDTO>
    {
        public CvCandidateDTOValidator()
        {
            RuleFor(x => x.CandidateName).Customize().Length(0, 50);
            RuleFor(x => x.CandidateSurname).Customize().Length(0, 50);
            RuleFor(x => x.Email).Customize().Length(0, 250).EmailAddress();

            // BlackList, BlackListDesc and CandidateStatus get only Customize, with no built-in
            // rule after it.
            RuleFor(x => x.BlackList).Customize();
            RuleFor(x => x.BlackListDesc).Customize();

            RuleFor(x => x.CandidateStatus).Customize();
        }
    }
}
