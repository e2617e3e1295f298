/*
 * Applies to the third-university DTO the same rules as the second-university validator, property
 * for property. These are a non-null university code, 250-character caps on the Other fields, 35
 * characters for the scholarship, 100 for the description, and Customize on the rest. The
 * constructor registers every chain, and FluentValidation evaluates all of them whenever Validate
 * runs.
 */
using FluentValidation;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Employee;

namespace HR.Validator.Recruit
{
    public class CvStudyThirdUniversityViewModelDTOValidator : AbstractValidator<CvStudyThirdUniversityViewModelDTO>
    {
        public CvStudyThirdUniversityViewModelDTOValidator()
        {
            // Only the university code is checked with NotNull, so a missing code produces an
            // error while an empty string does not.
            RuleFor(x => x.ThirdUniversityCode).NotNull();
            RuleFor(x => x.ThirdUniversityOther).Length(0, 250);

            RuleFor(x => x.ThirdUniversityEducationTypeCode).Customize();
            RuleFor(x => x.ThirdUniversityType).Customize();
            RuleFor(x => x.ThirdUniversitySectionCode).Customize();
            RuleFor(x => x.ThirdUniversitySectionOther).Length(0, 250);


            RuleFor(x => x.ThirdUniversityFacultyCode).Customize();
            RuleFor(x => x.ThirdUniversityFacultyOther).Length(0, 250);


            RuleFor(x => x.ThirdUniversityCountryCode).Customize();
            RuleFor(x => x.ThirdUniversityCountryOther).Length(0, 250);

            RuleFor(x => x.ThirdUniversityCityCode).Customize();
            RuleFor(x => x.ThirdUniversityCityOther).Length(0, 250);

            RuleFor(x => x.ThirdUniversityScholarship).Customize().Length(0, 35);
            RuleFor(x => x.ThirdUniversityNoteSystem).Customize();
            RuleFor(x => x.ThirdUniversityGraduationGrade).Customize();

            RuleFor(x => x.ThirdUniversityBeginYear).Customize();
            // The end year goes through Customize alone, and no rule here compares it with the
            // begin year.
            RuleFor(x => x.ThirdUniversityEndYear).Customize();
            RuleFor(x => x.IsGraduatedFromThirdUniversity).Customize();

            RuleFor(x => x.University3Description).Customize().Length(0, 100);
            RuleFor(x => x.University3TypeCode).Customize();

            RuleFor(x => x.ThirdUniversityPrepEducation).Customize();

        }
    }
}
