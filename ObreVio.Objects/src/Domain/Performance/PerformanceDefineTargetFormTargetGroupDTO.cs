/*
 * Represents one target group inside the target definition form, with an optional weight, an
 * employee-edit flag and its detail rows.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceDefineTargetFormTargetGroupDTO : IHRDTO
    {
        public int EmployeeTargetGroupId { get; set; }
        public string TargetGroupName { get; set; }
        /// <summary>
        /// Can be null, unlike the non-nullable Weight on each detail row.
        /// </summary>
        public double? Weight { get; set; }
        public bool CanBeEditedByEmployee { get; set; }

        public IList<PerformanceDefineTargetFormTargetGroupDetailDTO> TargetGroupDetailList { get; set; }

        public PerformanceDefineTargetFormTargetGroupDTO()
        {
            // The list starts empty so AddTargetGroupDetail can append straight away, and the
            // details keep their insertion order.
            TargetGroupDetailList = new List<PerformanceDefineTargetFormTargetGroupDetailDTO>();
        }

        public void AddTargetGroupDetail(PerformanceDefineTargetFormTargetGroupDetailDTO targetGroupDetail)
        {
            TargetGroupDetailList.Add(targetGroupDetail);
        }
    }
}
