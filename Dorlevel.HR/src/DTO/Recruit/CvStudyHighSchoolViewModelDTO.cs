/*
 * High school part of a CV: name, type and section codes, a graduation year and flag, a grade with
 * its note system, and a country and city each given as a code with an Other text.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvStudyHighSchoolViewModelDTO : IHRDTO
    {
        public string HighSchoolName { get; set; }
        public string HighSchoolTypeCode { get; set; }
        public string HighSchoolSectionCode { get; set; }
        public string HighSchoolGraduationYear { get; set; }
        public string IsGraduatedFromHighSchool { get; set; }
        public string HighSchoolNoteSystem { get; set; }
        public string HighSchoolGraduationGrade { get; set; }
        public string HighSchoolCountryCode { get; set; }
        /// <summary>
        /// HighSchoolCountryOther and HighSchoolCityOther share their names with EmployeeStudyDTO.
        /// </summary>
        public string HighSchoolCountryOther { get; set; }
        public string HighSchoolCityCode { get; set; }
        public string HighSchoolCityOther { get; set; }
    }
}
