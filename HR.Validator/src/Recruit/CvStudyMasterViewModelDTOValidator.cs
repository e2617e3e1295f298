/*
 * Holds the FluentValidation rules for the master's-study part of a CV. The constructor registers
 * one rule chain per property, and FluentValidation runs every chain, in registration order, each
 * time Validate is called.
 */
using FluentValidation;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Employee;

namespace HR.Validator.Recruit
{
    public class CvStudyMasterViewModelDTOValidator : AbstractValidator<CvStudyMasterViewModelDTO>
    {
        public CvStudyMasterViewModelDTOValidator()
        {
            // A null university code fails validation, but NotNull does not reject an empty
            // string.
            RuleFor(x => x.MasterUniversityCode).NotNull();
            RuleFor(x => x.MasterUniversityTypeCode).Customize();
            // Length(0, 250) lets a null or empty string pass and fails at 251 characters, so this
            // free-text field stays optional but capped.
            RuleFor(x => x.MasterUniversityOther).Length(0, 250);

            RuleFor(x => x.MasterUniversitySectionCode).Customize();
            RuleFor(x => x.MasterUniversitySectionOther).Length(0, 250);


            RuleFor(x => x.MasterCityCode).Customize();
            RuleFor(x => x.MasterUniversityCityOther).Length(0, 250);


            RuleFor(x => x.MasterCountryCode).Customize();
            RuleFor(x => x.MasterUniversityCountryOther).Length(0, 250);


            RuleFor(x => x.MasterNoteSystem).Customize();
            RuleFor(x => x.MasterGraduationGrade).Customize();

            RuleFor(x => x.MasterBeginYear).Customize();
            RuleFor(x => x.MasterPrepEducation).Customize();

            RuleFor(x => x.IsGraduatedThesis).Customize();

            RuleFor(x => x.MasterGraduationYear).Customize();
            RuleFor(x => x.IsGraduatedFromMaster).Customize();


            // Both the Customize chain and the 100-character cap apply to the description, so a
            // 101-character value fails.
            RuleFor(x => x.MasterDescription).Customize().Length(0, 100);


            RuleFor(x => x.MasterUniversityInstituteCode).Customize();
            RuleFor(x => x.MasterUniversityInstituteOther).Length(0, 250);

        }
    }
}
