/*
 * Gathers one employee's study data into six sections: common, high school, first university,
 * master, doctorate and additional. Each section is a Temp and Real pair, and there is also a
 * FromReal flag.
 */
namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyRootDTO : IHRDTO
    {
        public int EmployeeCode { get; set; }
        public bool FromReal { get; set; }

        public B2EStudyCommonRootDTO Common { get; set; }
        public B2EStudyHighSchoolRootDTO HighSchool { get; set; }
        public B2EStudyFirstUniversityRootDTO FirstUniversity { get; set; }
        public B2EStudyMasterRootDTO Master { get; set; }
        public B2EStudyDoctorateRootDTO Doctorate { get; set; }
        public B2EStudyAdditionalRootDTO Additional { get; set; }
    }
}
