/*
 * Holds Temp and Real copies of the common study data.
 */
namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyCommonRootDTO : IHRDTO
    {
        public B2EStudyCommonDTO Temp { get; set; }
        public B2EStudyCommonDTO Real { get; set; }
    }
}
