/*
 * Holds Temp and Real copies of the additional study text.
 */
namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyAdditionalRootDTO : IHRDTO
    {
        public B2EStudyAdditionalDTO Temp { get; set; }
        public B2EStudyAdditionalDTO Real { get; set; }
    }
}
