/*
 * Target group code and name, with a flag marking it unchangeable by the evaluated person.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceTargetGroupDTO : IHRDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public bool UnchangeableByEvaluatedPerson { get; set; }
    }
}
