/*
 * Wraps the main period scale list shown in a popup.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluationScalesPopUpDTO:IHRDTO
    {
        public IList<PerformanceMainPeriodScaleDTO> MainPeriodScaleList { get; set; }
    }
}
