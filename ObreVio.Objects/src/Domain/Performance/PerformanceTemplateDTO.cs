/*
 * Code and name for one performance template.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceTemplateDTO : IHRDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
