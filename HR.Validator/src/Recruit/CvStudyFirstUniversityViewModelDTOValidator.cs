/*
 * Validates the first-university part of a CV with FluentValidation rules registered in the
 * constructor. Only FirstUniversityCode is required. Each field ending in Other is capped at 250
 * characters and may be null or empty. The coded, year and grade fields go through the shared
 * Customize extension, whose checks live in HR.Validator.Customization.
 */
using Dorlevel.HR.DTO.Recruit;
using FluentValidation;
using HR.Validator.Customization;

namespace HR.Validator.Recruit
{
	public class CvStudyFirstUniversityViewModelDTOValidator : AbstractValidator<CvStudyFirstUniversityViewModelDTO>
	{
		public CvStudyFirstUniversityViewModelDTOValidator()
		{
			RuleFor(x => x.FirstUniversityCode).NotNull();
			RuleFor(x => x.FirstUniversityOther).Length(0, 250);
      RuleFor(x => x.FirstUniversityEducationTypeCode).Customize();
			RuleFor(x => x.FirstUniversityType).Customize();
			RuleFor(x => x.FirstUniversitySectionCode).Customize();
			RuleFor(x => x.FirstUniversitySectionOther).Length(0, 250);
			RuleFor(x => x.FirstUniversityFacultyCode).Customize();
			RuleFor(x => x.FirstUniversityFacultyOther).Length(0, 250);
			RuleFor(x => x.FirstUniversityCountryCode).Customize();
			RuleFor(x => x.FirstUniversityCountryOther).Length(0, 250);
			RuleFor(x => x.FirstUniversityCityCode).Customize(); 
			RuleFor(x => x.FirstUniversityCityOther).Length(0, 250);
			// The scholarship text is held to 35 characters after the Customize checks, so a
			// 36-character value fails.
			RuleFor(x => x.FirstUniversityScholarship).Customize().Length(0, 35);
			RuleFor(x => x.FirstUniversityNoteSystem).Customize();
			RuleFor(x => x.FirstUniversityGraduationGrade).Customize();
			RuleFor(x => x.FirstUniversityBeginYear).Customize();
			RuleFor(x => x.FirstUniversityEndYear).Customize();
			RuleFor(x => x.IsGraduatedFromFirstUniversity).Customize();      
			RuleFor(x => x.University1Description).Customize().Length(0, 100);
			RuleFor(x => x.University1TypeCode).Customize();
			RuleFor(x => x.FirstUniversityPrepEducation).Customize();
		}
	}
}
