/*
 * An interim period inside a main period, linked by MainPeriodId, with a name, description, begin
 * and end dates, an optional weight and an optional status.
 */
using ObreVio.Objects.Enums.Performance;
using System;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceInterimPeriodDTO : IHRDTO
    {
        public int InterimPeriodId { get; set; }

        public int MainPeriodId { get; set; }

        public string InterimPeriodName { get; set; }

        public string InterimPeriodDescription { get; set; }

        public DateTime InterimPeriodBeginDate { get; set; }

        public DateTime InterimPeriodEndDate { get; set; }

        public int? Weight { get; set; }

        public StatuEnum? Status { get; set; }
    }
}
