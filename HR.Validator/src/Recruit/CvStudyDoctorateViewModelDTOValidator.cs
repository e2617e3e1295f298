/*
 * Sets the validation rules for the doctorate part of a CV, which FluentValidation runs on each
 * validated instance. Only the university code must be non-null, and every free-text Other field
 * allows at most 250 characters.
 */
using Dorlevel.HR.DTO.Recruit;
using FluentValidation;
using HR.Validator.Customization;

namespace HR.Validator.Recruit
{
	public class CvStudyDoctorateViewModelDTOValidator : AbstractValidator<CvStudyDoctorateViewModelDTO>
	{
		public CvStudyDoctorateViewModelDTOValidator()
		{
			RuleFor(x => x.DoctorateUniversityCode).NotNull();
			RuleFor(x => x.DoctorateUniversityTypeCode).Customize();
			RuleFor(x => x.DoctorateUniversityOther).Length(0, 250);
			RuleFor(x => x.DoctorateUniversitySectionCode).Customize();
			RuleFor(x => x.DoctorateUniversitySectionOther).Length(0, 250);
			RuleFor(x => x.DoctorateCountryCode).Customize();
			RuleFor(x => x.DoctorateUniversityCountryOther).Length(0, 250);
			RuleFor(x => x.DoctorateCityCode).Customize();
			RuleFor(x => x.DoctorateUniversityCityOther).Length(0, 250);     
      RuleFor(x => x.DoctorateGraduationYear).Customize();
			RuleFor(x => x.IsGraduatedFromDoctorate).Customize();
			// Customize runs first, then the length check. The description allows 0 to 100
			// characters, so a null or empty value passes and a 101-character one fails.
			RuleFor(x => x.DoctorateDescription).Customize().Length(0, 100); 
			RuleFor(x => x.DoctorateUniversityPrepEducation).Customize();
			RuleFor(x => x.DoctorateUniversityInstituteCode).Customize();
			RuleFor(x => x.DoctorateUniversityInstituteOther).Length(0, 250);
			RuleFor(x => x.ThesisAndArticles).Customize();

		}
	}
}
