/*
 * Bundles one target detail with its scale list and its realization conditions for the detail
 * form. Neither list is created here, so both stay null until they are assigned.
 */
using System.Collections.Generic;
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEmployeeTargetGroupDetailFormDTO : IHRDTO
    {
        public PerformanceEmployeeTargetGroupDetailDTO PerformanceEmployeeTargetGroupDetail { get; set; }
        public List<PerformanceEmployeeTargetScaleDTO> PerformanceEmployeeTargetScaleList { get; set; }

        public bool IsConditionOperationsAllowed { get; set; }
        public List<PerformanceEmployeeTargetGroupDetailConditionDTO> RealizationConditionList { get; set; }
    }
}
