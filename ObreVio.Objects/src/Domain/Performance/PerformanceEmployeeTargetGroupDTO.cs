/*
 * Links one target group to an interim-period employee with its score, question count, weight,
 * completion flag, target setter type and target setter employee code.
 */
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.Domain.Employee;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEmployeeTargetGroupDTO : IHRDTO
    {
        public int EmployeeTargetGroupId { get; set; }
        public int InterimEmployeeCode { get; set; }
        public int Score { get; set; }
        public int NumberOfQuestion { get; set; }
        public PerformanceTargetGroupDTO TargetGroup { get; set; }

        public TargetSetterTypeEnum? TargetSetterType { get; set; }
        public YesNoEnum IsTargetSetCompleted { get; set; }
        public int TargetSetterEmployeeCode { get; set; }

        /// <summary>
        /// Nullable, and stored alongside the TargetGroup object, so either one can be empty
        /// independently.
        /// </summary>
        public int? TargetGroupCode { get; set; }
        public double? Weight { get; set; }
    }
}
