/*
 * First university on a CV: the school, section, faculty, country and city each as a code with a
 * matching Other text. It also holds education type, scholarship, grading, begin and end years, a
 * graduation flag, a description and preparatory education.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvStudyFirstUniversityViewModelDTO : IHRDTO
    {
        public string FirstUniversityCode { get; set; }
        public string FirstUniversityOther { get; set; }
        public string FirstUniversityEducationTypeCode { get; set; }
        /// <summary>
        /// FirstUniversityType and University1TypeCode are both present and are held apart.
        /// </summary>
        public string FirstUniversityType { get; set; }
        public string FirstUniversitySectionCode { get; set; }
        public string FirstUniversitySectionOther { get; set; }
        public string FirstUniversityFacultyCode { get; set; }
        public string FirstUniversityFacultyOther { get; set; }
        public string FirstUniversityCountryCode { get; set; }
        public string FirstUniversityCountryOther { get; set; }
        public string FirstUniversityCityCode { get; set; }
        public string FirstUniversityCityOther { get; set; }
        public string FirstUniversityScholarship { get; set; }
        /// <summary>
        /// The note system and the graduation grade are separate strings, so the grade text travels
        /// next to the system it belongs to.
        /// </summary>
        public string FirstUniversityNoteSystem { get; set; }
        public string FirstUniversityGraduationGrade { get; set; }
        public string FirstUniversityBeginYear { get; set; }
        public string FirstUniversityEndYear { get; set; }
        public string IsGraduatedFromFirstUniversity { get; set; }
        /// <summary>
        /// University1Description and the Other fields share their names with EmployeeStudyDTO.
        /// </summary>
        public string University1Description { get; set; }
        public string University1TypeCode { get; set; }
        public string FirstUniversityPrepEducation { get; set; }
    }
}
