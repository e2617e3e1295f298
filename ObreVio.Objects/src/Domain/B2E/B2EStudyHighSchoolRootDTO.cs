/*
 * Holds Temp and Real copies of the high school record.
 */
namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyHighSchoolRootDTO : IHRDTO
    {
        public B2EStudyHighSchoolDTO Temp { get; set; }
        public B2EStudyHighSchoolDTO Real { get; set; }
    }
}
