/*
 * Validates the high-school part of a CV. The constructor registers one rule per field: Customize
 * for the coded, year and grade fields, and a 250-character cap for the country and city Other
 * texts.
 */
using Dorlevel.HR.DTO.Recruit;
using FluentValidation;
using HR.Validator.Customization;

namespace HR.Validator.Recruit
{
    public class CvStudyHighSchoolViewModelDTOValidator : AbstractValidator<CvStudyHighSchoolViewModelDTO>
    {
        public CvStudyHighSchoolViewModelDTOValidator()
        { 
            // NotNull rejects a missing name, but an empty string still passes because the length
            // range starts at 0.
            RuleFor(x => x.HighSchoolName).NotNull().Length(0, 50);
            RuleFor(x => x.HighSchoolTypeCode).Customize(); 
            RuleFor(x => x.HighSchoolSectionCode).Customize();
            RuleFor(x => x.HighSchoolGraduationYear).Customize(); 
            RuleFor(x => x.IsGraduatedFromHighSchool).Customize();
            RuleFor(x => x.HighSchoolNoteSystem).Customize(); 
            RuleFor(x => x.HighSchoolGraduationGrade).Customize(); 
            RuleFor(x => x.HighSchoolCountryCode).Customize();
            RuleFor(x => x.HighSchoolCountryOther).Length(0, 250);
            RuleFor(x => x.HighSchoolCityCode).Customize();
            RuleFor(x => x.HighSchoolCityOther).Length(0, 250);
        }
    }
}
