/*
 * Holds Temp and Real copies of the doctorate record.
 */
namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyDoctorateRootDTO : IHRDTO
    {
        public B2EStudyDoctorateDTO Temp { get; set; }
        public B2EStudyDoctorateDTO Real { get; set; }
    }
}
