using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    /// <summary>
    /// Master part of a CV. University, section, city, country and institute each come as a code
    /// with a matching Other text. Grading, begin and graduation years, preparatory education,
    /// thesis and graduation flags and a description complete it.
    /// </summary>
    public class CvStudyMasterViewModelDTO : IHRDTO
    {
        public string MasterUniversityCode { get; set; }
        public string MasterUniversityTypeCode { get; set; }
        public string MasterUniversityOther { get; set; }
        public string MasterUniversitySectionCode { get; set; }
        public string MasterUniversitySectionOther { get; set; }
        public string MasterCityCode { get; set; }
        public string MasterUniversityCityOther { get; set; }
        public string MasterCountryCode { get; set; }
        public string MasterUniversityCountryOther { get; set; }
        public string MasterNoteSystem { get; set; }
        public string MasterGraduationGrade { get; set; }
        public string MasterBeginYear { get; set; }
        public string MasterPrepEducation { get; set; }
        /// <summary>
        /// IsGraduatedThesis and IsGraduatedFromMaster are two separate flags.
        /// </summary>
        public string IsGraduatedThesis { get; set; }
        public string MasterGraduationYear { get; set; }
        public string IsGraduatedFromMaster { get; set; }
        /// <summary>
        /// MasterDescription and the Other names match EmployeeStudyDTO.
        /// </summary>
        public string MasterDescription { get; set; }
        public string MasterUniversityInstituteCode { get; set; }
        public string MasterUniversityInstituteOther { get; set; }
    }
}
