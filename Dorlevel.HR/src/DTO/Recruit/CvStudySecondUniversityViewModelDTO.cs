/*
 * Second university on a CV, shaped like the first with Second or 2 in each name. The school,
 * section, faculty, country and city each come as a code with an Other text. It also holds
 * education type, scholarship, grading, years, a graduation flag, a description and preparatory
 * education.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvStudySecondUniversityViewModelDTO : IHRDTO
    {
        public string SecondUniversityCode { get; set; }
        public string SecondUniversityOther { get; set; }
        public string SecondUniversityEducationTypeCode { get; set; }
        /// <summary>
        /// SecondUniversityType and University2TypeCode are two distinct properties, set
        /// independently.
        /// </summary>
        public string SecondUniversityType { get; set; }
        public string SecondUniversitySectionCode { get; set; }
        public string SecondUniversitySectionOther { get; set; }
        public string SecondUniversityFacultyCode { get; set; }
        public string SecondUniversityFacultyOther { get; set; }
        public string SecondUniversityCountryCode { get; set; }
        public string SecondUniversityCountryOther { get; set; }
        public string SecondUniversityCityCode { get; set; }
        public string SecondUniversityCityOther { get; set; }
        public string SecondUniversityScholarship { get; set; }
        /// <summary>
        /// The grade is a string kept beside its note system, with no numeric form.
        /// </summary>
        public string SecondUniversityNoteSystem { get; set; }
        public string SecondUniversityGraduationGrade { get; set; }
        public string SecondUniversityBeginYear { get; set; }
        public string SecondUniversityEndYear { get; set; }
        public string IsGraduatedFromSecondUniversity { get; set; }
        /// <summary>
        /// University2Description and the Other fields carry the same names as in EmployeeStudyDTO.
        /// </summary>
        public string University2Description { get; set; }
        public string University2TypeCode { get; set; }
        public string SecondUniversityPrepEducation { get; set; }
    }
}
