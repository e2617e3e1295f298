/*
 * Third university on a CV, the same shape again with Third or 3 in each name. Its school,
 * section, faculty, country and city are codes paired with Other texts. It adds education type,
 * scholarship, grading, years, a graduation flag, a description and preparatory education.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvStudyThirdUniversityViewModelDTO : IHRDTO
    {
        public string ThirdUniversityCode { get; set; }
        public string ThirdUniversityOther { get; set; }
        public string ThirdUniversityEducationTypeCode { get; set; }
        /// <summary>
        /// ThirdUniversityType and University3TypeCode both exist and are not tied together.
        /// </summary>
        public string ThirdUniversityType { get; set; }
        public string ThirdUniversitySectionCode { get; set; }
        public string ThirdUniversitySectionOther { get; set; }
        public string ThirdUniversityFacultyCode { get; set; }
        public string ThirdUniversityFacultyOther { get; set; }
        public string ThirdUniversityCountryCode { get; set; }
        public string ThirdUniversityCountryOther { get; set; }
        public string ThirdUniversityCityCode { get; set; }
        public string ThirdUniversityCityOther { get; set; }
        public string ThirdUniversityScholarship { get; set; }
        /// <summary>
        /// The note system and grade are plain strings held side by side.
        /// </summary>
        public string ThirdUniversityNoteSystem { get; set; }
        public string ThirdUniversityGraduationGrade { get; set; }
        public string ThirdUniversityBeginYear { get; set; }
        public string ThirdUniversityEndYear { get; set; }
        public string IsGraduatedFromThirdUniversity { get; set; }
        /// <summary>
        /// University3Description and the Other names line up with EmployeeStudyDTO.
        /// </summary>
        public string University3Description { get; set; }
        public string University3TypeCode { get; set; }
        public string ThirdUniversityPrepEducation { get; set; }
    }
}
