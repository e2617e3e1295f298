/*
 * Defines the validation rules for one work-experience entry of a CV. The constructor registers
 * one FluentValidation rule per property, and these run when Validate is called on a
 * CvExperienceDTO. CompanyName is the only property here that is required through NotNull; the
 * others go through the Customize extension.
 */
using FluentValidation;
using FluentValidation.Results;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;
using Dorlevel.HR.Entity.Enums.Employee;

namespace HR.Validator.Recruit
{
    public class CvExperienceDTOValidator : AbstractValidator<CvExperienceDTO>
    {
        public CvExperienceDTOValidator()
        {
            // NotNull rejects a missing name, but Length(0, 100) still accepts an empty string,
            // because Length skips null and allows zero characters.
            RuleFor(x => x.CompanyName).NotNull().Length(0, 100);
            RuleFor(x => x.CompanyCountryCode).Customize();
            RuleFor(x => x.CompanyCityCode).Customize();
            RuleFor(x => x.Address).Customize().Length(0, 100);
            // The pattern accepts an optional plus-prefixed country code, an optional hyphen and
            // leading 0, and a three-digit area code with or without parentheses. It then needs 3,
            // 2 and 2 digits, separated by a hyphen, a space or nothing. For example, "+90 (532)
            // 123 45 67" and "0123 456 78 90" both match, and the whole string is capped at 30
            // characters.
            RuleFor(x => x.Phone).Customize().Length(0, 30).Matches(@"^((\+\d{2})|(\+\d)|(\+\d{3})|(\+\d{4}))*\s*-{0,1}0{0,1}((\(\d{3}\)\s*)|(\d{3}\s*))-{0,1}\d{3}(-{0,1}|\s{0,1})\d{2}(-{0,1}|\s{0,1})\d{2}$");
            RuleFor(x => x.NumberOfWorker).Customize();
            RuleFor(x => x.SectorCode).Customize();
            RuleFor(x => x.OperationalAreaCode).Customize();
            RuleFor(x => x.Position).Customize().Length(0, 50);
            RuleFor(x => x.JobDescription).Customize();
            RuleFor(x => x.BeginDate).Customize();
            RuleFor(x => x.EndDate).Customize();
            RuleFor(x => x.SupervisorNameSurname).Customize().Length(0, 100);
            RuleFor(x => x.SupervisorAppellation).Customize().Length(0, 100);
            RuleFor(x => x.SupervisorPhone).Customize().Length(0, 30).Matches(@"^((\+\d{2})|(\+\d)|(\+\d{3})|(\+\d{4}))*\s*-{0,1}0{0,1}((\(\d{3}\)\s*)|(\d{3}\s*))-{0,1}\d{3}(-{0,1}|\s{0,1})\d{2}(-{0,1}|\s{0,1})\d{2}$");
            // EmailAddress and Length both pass a null value, so an absent supervisor email is
            // left to Customize.
            RuleFor(x => x.SupervisorEmail).Customize().Length(0, 255).EmailAddress();
            RuleFor(x => x.WorkingType).Customize();
            RuleFor(x => x.Department).Customize().Length(0, 100);
            RuleFor(x => x.Title).Customize().Length(0,100);
            RuleFor(x => x.DismissalDescription).Customize().Length(0, 100);
            RuleFor(x => x.DismissalReasonCode).Customize();
        }


    }
}
