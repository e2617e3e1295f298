/*
 * Holds the target definition form for one interim-period employee as a list of target groups, and
 * each group holds its own detail rows.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceDefineTargetFormDTO : IHRDTO
    {
        public int InterimPeriodEmployeeId { get; set; }
        public int InterimPeriodId { get; set; }

        public IList<PerformanceDefineTargetFormTargetGroupDTO> TargetGroupList { get; set; }

        //PerformanceTargetDetailsViewTab
        public int ReturnTabIndex { get; set; }
        public string ReturnUrl { get; set; }

        /// <summary>
        /// The list starts empty, so AddTargetGroup can append without a null check.
        /// </summary>
        public PerformanceDefineTargetFormDTO()
        {
            TargetGroupList = new List<PerformanceDefineTargetFormTargetGroupDTO>();
        }

        /// <summary>
        /// Appends in call order and makes no duplicate check. It fails if TargetGroupList has been
        /// set to null.
        /// </summary>
        public void AddTargetGroup(PerformanceDefineTargetFormTargetGroupDTO targetGroup)
        {
            TargetGroupList.Add(targetGroup);
        }
    }
}
