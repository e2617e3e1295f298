/*
 * Declares the FluentValidation rules for a CV data object, all in the constructor of one
 * validator class. Each rule selects one property, most pass it through the Customize extension,
 * and text fields also get a maximum length.
 */
using FluentValidation;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    /// <summary>
    /// Rules are registered once per instance, when it is constructed, and run on every Validate
    /// call in the order they were added.
    /// </summary>
    public class CvDTOValidator : AbstractValidator<CvDTO>
    {
        public CvDTOValidator()
        {
            // Length(0, 50) sets only an upper bound, since the minimum is zero. A 50-character
            // value passes and a 51-character value fails. FluentValidation's length check skips
            // null values.
            RuleFor(x => x.CvShortDesc).Customize().Length(0, 50);
            RuleFor(x => x.CvSourceCode).Customize();
            RuleFor(x => x.Objective).Customize();
            RuleFor(x => x.EmployerSearchKey).Customize().Length(0, 100);
            RuleFor(x => x.CvName).Customize().Length(0, 50);
            RuleFor(x => x.CvSurname).Customize().Length(0, 50);
            RuleFor(x => x.Active).Customize();
            RuleFor(x => x.ClasicCv).Customize();
            RuleFor(x => x.DeletedCv).Customize();
            RuleFor(x => x.Gender).Customize();
            RuleFor(x => x.CivilState).Customize();
            RuleFor(x => x.MilitaryState).Customize();
            RuleFor(x => x.MilitaryStateDate).Customize();
            // This rule applies only the 30-character limit and does not call Customize, unlike
            // the rules around it.
            RuleFor(x => x.MilitaryStateDesc).Length(0, 30);
            RuleFor(x => x.Smoke).Customize();
            RuleFor(x => x.Society).Customize();
            RuleFor(x => x.Hobby).Customize();
            RuleFor(x => x.IsDisability).Customize();
            RuleFor(x => x.DisabilityCode).Customize();
            RuleFor(x => x.DisabilityDegree).Customize().Length(0, 50);
            RuleFor(x => x.DisabilityRatio).Customize();
            RuleFor(x => x.DisabilityDefinition).Customize().Length(0, 50);
            RuleFor(x => x.TermDisability).Customize();
            RuleFor(x => x.DisabilityStartDate).Customize();
            RuleFor(x => x.DisabilityExpireDate).Customize();
            RuleFor(x => x.ConvictedPreviously).Customize();
            RuleFor(x => x.Convicted).Customize().Length(0, 50);
            RuleFor(x => x.ConvictedCategoryCode).Customize();
            RuleFor(x => x.TerrorVictim).Customize();
            RuleFor(x => x.TerrorVictimDesc).Customize();
            RuleFor(x => x.CurrentEducationLevel).Customize();
            RuleFor(x => x.GraduatedEducationLevel).Customize();
            RuleFor(x => x.ComputerKnowledge).Customize();
            RuleFor(x => x.BenefitExpectation).Customize();
            RuleFor(x => x.NumberOfChildren).Customize();
            RuleFor(x => x.AbleToTravel).Customize();
            RuleFor(x => x.TotalWorkExperience).Customize();
            RuleFor(x => x.WorkingType).Customize();
            // SalaryExpectation has the widest limit in this class, 250 characters.
            RuleFor(x => x.SalaryExpectation).Customize().Length(0, 250);
            // Company is capped at 8 characters, so a 9-character value fails.
            RuleFor(x => x.Company).Customize().Length(0, 8);
            RuleFor(x => x.RegistrationNumber).Customize().Length(0, 15);
            RuleFor(x => x.LastSalary).Customize();
            RuleFor(x => x.SalaryCurrency).Customize();
            // Each of the three country and city code properties gets its own rule, so each one is
            // checked on its own.
            RuleFor(x => x.Country1Code).Customize();
            RuleFor(x => x.Country2Code).Customize();
            RuleFor(x => x.Country3Code).Customize();
            RuleFor(x => x.City1Code).Customize();
            RuleFor(x => x.City2Code).Customize();
            RuleFor(x => x.City3Code).Customize();
        }
    }
}
