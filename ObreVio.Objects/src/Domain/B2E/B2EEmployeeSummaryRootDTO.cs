/*
 * Pairs an employee summary display object with its matching settings object.
 */
namespace ObreVio.Objects.Domain.B2E
{
    public class B2EEmployeeSummaryRootDTO : IHRDTO
    {
        public B2EEmployeeSummaryDisplayDTO Summary { get; set; }
        public B2EEmployeeSummarySettingsDTO Settings { get; set; }
    }
}
