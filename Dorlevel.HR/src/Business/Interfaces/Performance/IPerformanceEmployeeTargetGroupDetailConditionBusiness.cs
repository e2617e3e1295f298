/*
 * Contract for target group detail conditions, not built on IBaseBusiness. It lists conditions by
 * detail id and validates a condition list against a group id. It checks whether realization
 * applies for a nullable object type and condition, and offers an operator select list. It also
 * saves in bulk, deletes by id, and looks up a score for a realization value.
 */
using System.Collections.Generic;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;

namespace Dorlevel.HR.Business.Interfaces.Performance
{
    public interface IPerformanceEmployeeTargetGroupDetailConditionBusiness
    {
        object GetListByTargetGroupDetailId(int employeeTargetGroupDetId);
        void Validate(int employeeTargetGroupId, List<PerformanceEmployeeTargetGroupDetailConditionDTO> conditions);
        bool IsRealizationConditionEnabled(TargetGroupObjectTypeEnum? objectType, TargetGroupCondEnum? condition);
        object GetOperatorSelectList();
        void SaveOrUpdate(List<PerformanceEmployeeTargetGroupDetailConditionDTO> conditionList);
        void Delete(int id);
        object GetEvaluationScoreByRealizationValue(int employeeTargetGroupDetId, double realizationValue);
    }
}
