/*
 * Limits the length of every free-text field in an employee study DTO. No field is required,
 * because each rule has a minimum of 0 and FluentValidation's length rule lets null through. Rules
 * run independently, so each field that is too long adds its own error to the same result. The
 * school and degree description fields allow 255 characters, and every field ending in Other
 * allows 250.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Employee;

namespace HR.Rest.Validator.Employee
{
    public class EmployeeStudyDTOValidator : AbstractValidator<Dorlevel.HR.DTO.Employee.EmployeeStudyDTO>
    {
        public EmployeeStudyDTOValidator()
        {
            // The seven description fields share the 255 limit. For example, a 256-character
            // primary school name gives exactly one length error, for that field alone.
            RuleFor(x => x.PrimarySchoolName).Length(0, 255);
            RuleFor(x => x.HighSchoolName).Length(0, 255);
            RuleFor(x => x.University1Description).Length(0, 255);
            RuleFor(x => x.University2Description).Length(0, 255);
            RuleFor(x => x.University3Description).Length(0, 255);
            RuleFor(x => x.MasterDescription).Length(0, 255);
            RuleFor(x => x.DoctorateDescription).Length(0, 255);
            // From here on every limit is 250 rather than 255. Text of 251 to 255 characters
            // passes a description field but fails any of these.
            RuleFor(x => x.PrimarySchoolCountryOther).Length(0, 250);
            RuleFor(x => x.PrimarySchoolCityOther).Length(0, 250);
            RuleFor(x => x.HighSchoolCountryOther).Length(0, 250);
            RuleFor(x => x.HighSchoolCityOther).Length(0, 250);
            // The first, second and third university slots each repeat the same five fields, the
            // university plus its country, city, faculty and section, all capped at 250.
            RuleFor(x => x.FirstUniversityOther).Length(0, 250);
            RuleFor(x => x.FirstUniversityCountryOther).Length(0, 250);
            RuleFor(x => x.FirstUniversityCityOther).Length(0, 250);
            RuleFor(x => x.FirstUniversityFacultyOther).Length(0, 250);
            RuleFor(x => x.FirstUniversitySectionOther).Length(0, 250);
            RuleFor(x => x.SecondUniversityOther).Length(0, 250);
            RuleFor(x => x.SecondUniversityCountryOther).Length(0, 250);
            RuleFor(x => x.SecondUniversityCityOther).Length(0, 250);
            RuleFor(x => x.SecondUniversityFacultyOther).Length(0, 250);
            RuleFor(x => x.SecondUniversitySectionOther).Length(0, 250);
            RuleFor(x => x.ThirdUniversityOther).Length(0, 250);
            RuleFor(x => x.ThirdUniversityCountryOther).Length(0, 250);
            RuleFor(x => x.ThirdUniversityCityOther).Length(0, 250);
            RuleFor(x => x.ThirdUniversityFacultyOther).Length(0, 250);
            RuleFor(x => x.ThirdUniversitySectionOther).Length(0, 250);
            // The master and doctorate slots use Institute where the numbered university slots use
            // Faculty, and they keep the same 250 limit.
            RuleFor(x => x.MasterUniversityOther).Length(0, 250);
            RuleFor(x => x.MasterUniversityCountryOther).Length(0, 250);
            RuleFor(x => x.MasterUniversityCityOther).Length(0, 250);
            RuleFor(x => x.MasterUniversityInstituteOther).Length(0, 250);
            RuleFor(x => x.MasterUniversitySectionOther).Length(0, 250);
            RuleFor(x => x.DoctorateUniversityOther).Length(0, 250);
            RuleFor(x => x.DoctorateUniversityCountryOther).Length(0, 250);
            RuleFor(x => x.DoctorateUniversityCityOther).Length(0, 250);
            RuleFor(x => x.DoctorateUniversityInstituteOther).Length(0, 250);
            RuleFor(x => x.DoctorateUniversitySectionOther).Length(0, 250);
        }
    }
}
