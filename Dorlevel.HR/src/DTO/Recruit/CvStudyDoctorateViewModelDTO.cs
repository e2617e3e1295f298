/*
 * Doctorate part of a CV. University, section, country, city and institute each come as a code
 * with a matching Other text. A graduation year, a graduated flag, a description, preparatory
 * education and thesis text complete it.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvStudyDoctorateViewModelDTO : IHRDTO
    {
        public string DoctorateUniversityCode { get; set; }
        public string DoctorateUniversityTypeCode { get; set; }
        /// <summary>
        /// These Other names, and DoctorateDescription, match EmployeeStudyDTO property for
        /// property.
        /// </summary>
        public string DoctorateUniversityOther { get; set; }
        public string DoctorateUniversitySectionCode { get; set; }
        public string DoctorateUniversitySectionOther { get; set; }
        public string DoctorateCountryCode { get; set; }
        public string DoctorateUniversityCountryOther { get; set; }
        public string DoctorateCityCode { get; set; }
        public string DoctorateUniversityCityOther { get; set; }
        /// <summary>
        /// Only a graduation year is kept here; unlike the university and master parts, there is no
        /// begin year or grade.
        /// </summary>
        public string DoctorateGraduationYear { get; set; }
        public string IsGraduatedFromDoctorate { get; set; }
        public string DoctorateDescription { get; set; }
        public string DoctorateUniversityPrepEducation { get; set; }
        public string DoctorateUniversityInstituteCode { get; set; }
        public string DoctorateUniversityInstituteOther { get; set; }
        public string ThesisAndArticles { get; set; }
    }
}
