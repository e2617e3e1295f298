/*
 * One target group on the form, with its evaluator and a detail list. The constructor creates that
 * list, so additions work on a new instance.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluationFormTargetGroupDTO : IHRDTO
    {
        public int EmployeeTargetGroupId { get; set; }
        public PerformanceEmployeeTargetGroupDTO TargetGroup { get; set; }
        public PerformanceEmployeeTargetGroupEvaluatorDTO TargetGroupEvaluator { get; set; }
        public IList<PerformanceEvaluationFormTargetGroupDetailDTO> EvaluationFormTargetGroupDetailList { get; set; }

        public PerformanceEvaluationFormTargetGroupDTO()
        {
            EvaluationFormTargetGroupDetailList = new List<PerformanceEvaluationFormTargetGroupDetailDTO>();
        }
        public void AddTargetGroupDetail(PerformanceEvaluationFormTargetGroupDetailDTO targetGroupDetail)
        {
            // Unlike AddTargetGroup on the form, this does not recreate the list. Assigning null
            // through the setter therefore makes this call throw.
            EvaluationFormTargetGroupDetailList.Add(targetGroupDetail);
        }

    }
}
