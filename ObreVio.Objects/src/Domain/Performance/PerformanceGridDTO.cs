/*
 * One row in the performance grid, naming the employee and the interim period with its end date
 * and process status, plus the actions available on that row.
 */
using ObreVio.Objects.Enums.Performance;
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceGridDTO : IHRDTO
    {
        public int InterimPeriodEmployeeId { get; set; }
        public int EvaluatedEmployeeId { get; set; }

        [LDisplay("NameSurname")]
        public string PerformanceEmployeeNameSurname { get; set; }

        [LDisplay("InterimPeriodName")]
        public string InterimPeriodName { get; set; }

        [LDisplay("InterimPeriodEndDate")]
        public DateTime InterimPeriodEndDate { get; set; }

        [LDisplay("Status")]
        public PerformanceProcessEnum PerformanceProcess { get; set; }

        /// <summary>
        /// Keyed by action, so each action appears at most once. The dictionary is null until
        /// assigned.
        /// </summary>
        public IDictionary<PerformanceGridActionEnum, PerformanceGridActionParametersDTO> GridActions { get; set; }
    }
}
