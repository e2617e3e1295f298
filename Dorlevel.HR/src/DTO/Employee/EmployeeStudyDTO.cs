/*
 * Holds only the text parts of an employee's schooling: school names, a description for each
 * university, master and doctorate, and the free-text Other values for each place. No code of a
 * chosen school, country or city is carried. Unlike the Cv study types, it does not implement
 * IHRDTO, though most of its Description and Other names also appear in those types.
 */
namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>An employee's schools: names, descriptions and the free-text "other" entries.</summary>
    public class EmployeeStudyDTO
    {
        public string PrimarySchoolName { get; set; }
        public string HighSchoolName { get; set; }
        /// <summary>
        /// University1 to University3 descriptions belong with the First, Second and Third
        /// university groups below.
        /// </summary>
        public string University1Description { get; set; }
        public string University2Description { get; set; }
        public string University3Description { get; set; }
        public string MasterDescription { get; set; }
        public string DoctorateDescription { get; set; }
        public string PrimarySchoolCountryOther { get; set; }
        public string PrimarySchoolCityOther { get; set; }
        public string HighSchoolCountryOther { get; set; }
        public string HighSchoolCityOther { get; set; }
        /// <summary>
        /// Each university has five Other texts: the university itself, its country, city, faculty
        /// and section.
        /// </summary>
        public string FirstUniversityOther { get; set; }
        public string FirstUniversityCountryOther { get; set; }
        public string FirstUniversityCityOther { get; set; }
        public string FirstUniversityFacultyOther { get; set; }
        public string FirstUniversitySectionOther { get; set; }
        public string SecondUniversityOther { get; set; }
        public string SecondUniversityCountryOther { get; set; }
        public string SecondUniversityCityOther { get; set; }
        public string SecondUniversityFacultyOther { get; set; }
        public string SecondUniversitySectionOther { get; set; }
        public string ThirdUniversityOther { get; set; }
        public string ThirdUniversityCountryOther { get; set; }
        public string ThirdUniversityCityOther { get; set; }
        public string ThirdUniversityFacultyOther { get; set; }
        public string ThirdUniversitySectionOther { get; set; }
        /// <summary>
        /// The master and doctorate groups carry Institute in place of Faculty.
        /// </summary>
        public string MasterUniversityOther { get; set; }
        public string MasterUniversityCountryOther { get; set; }
        public string MasterUniversityCityOther { get; set; }
        public string MasterUniversityInstituteOther { get; set; }
        public string MasterUniversitySectionOther { get; set; }
        public string DoctorateUniversityOther { get; set; }
        public string DoctorateUniversityCountryOther { get; set; }
        public string DoctorateUniversityCityOther { get; set; }
        public string DoctorateUniversityInstituteOther { get; set; }
        public string DoctorateUniversitySectionOther { get; set; }
    }
}
