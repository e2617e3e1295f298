/*
 * Holds Temp and Real copies of the master's record.
 */
namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyMasterRootDTO : IHRDTO
    {
        public B2EStudyMasterDTO Temp { get; set; }
        public B2EStudyMasterDTO Real { get; set; }
    }
}
