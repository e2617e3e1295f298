/*
 * Holds Temp and Real copies of the first university record.
 */
namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyFirstUniversityRootDTO : IHRDTO
    {
        public B2EStudyFirstUniversityDTO Temp { get; set; }
        public B2EStudyFirstUniversityDTO Real { get; set; }
    }
}
