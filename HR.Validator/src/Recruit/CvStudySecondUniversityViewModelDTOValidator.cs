/*
 * Holds the FluentValidation rules for a CV's second-university entry, in the same shape as the
 * master's validator. The university code must be non-null, each free-text Other field is capped
 * at 250 characters, and the remaining properties go through Customize. All chains are registered
 * in the constructor and are evaluated together on each Validate call.
 */
using FluentValidation;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Employee;

namespace HR.Validator.Recruit
{
    public class CvStudySecondUniversityViewModelDTOValidator : AbstractValidator<CvStudySecondUniversityViewModelDTO>
    {
        public CvStudySecondUniversityViewModelDTOValidator()
        {
            RuleFor(x => x.SecondUniversityCode).NotNull();
            RuleFor(x => x.SecondUniversityOther).Length(0, 250);

            RuleFor(x => x.SecondUniversityEducationTypeCode).Customize();
            RuleFor(x => x.SecondUniversityType).Customize();
            RuleFor(x => x.SecondUniversitySectionCode).Customize();
            RuleFor(x => x.SecondUniversitySectionOther).Length(0, 250);


            RuleFor(x => x.SecondUniversityFacultyCode).Customize();
            RuleFor(x => x.SecondUniversityFacultyOther).Length(0, 250);


            RuleFor(x => x.SecondUniversityCountryCode).Customize();
            RuleFor(x => x.SecondUniversityCountryOther).Length(0, 250);

            RuleFor(x => x.SecondUniversityCityCode).Customize();
            RuleFor(x => x.SecondUniversityCityOther).Length(0, 250);

            // The scholarship value passes through Customize and is then held to 35 characters, so
            // a null value passes the length check and a 36-character value fails it.
            RuleFor(x => x.SecondUniversityScholarship).Customize().Length(0, 35);
            RuleFor(x => x.SecondUniversityNoteSystem).Customize();
            RuleFor(x => x.SecondUniversityGraduationGrade).Customize();

            RuleFor(x => x.SecondUniversityBeginYear).Customize();
            RuleFor(x => x.SecondUniversityEndYear).Customize();
            RuleFor(x => x.IsGraduatedFromSecondUniversity).Customize();

            // The 100-character cap on the description matches the master's description rule.
            RuleFor(x => x.University2Description).Customize().Length(0, 100);
            RuleFor(x => x.University2TypeCode).Customize();

            RuleFor(x => x.SecondUniversityPrepEducation).Customize();

    }

     }
}
