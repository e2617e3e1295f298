/*
 * One scale value of a main period, with a decimal start and finish range and its texts.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceMainPeriodScaleDTO : IHRDTO
    {
        public int Id { get; set; }

        public int MainPeriodId { get; set; }

        public int ScaleValue { get; set; }

        public decimal RangeStartValue { get; set; }

        public decimal RangeFinishValue { get; set; }

        public string Explanation { get; set; }

        public string Description { get; set; }
    }
}
