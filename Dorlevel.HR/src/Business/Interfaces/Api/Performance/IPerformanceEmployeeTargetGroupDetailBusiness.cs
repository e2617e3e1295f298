/*
 * Target group detail records addressed by employeeTargetGroupDetId: read, add that returns the
 * new int id, update and delete. An explanation text is built from an object type, a code, a
 * condition and a target value.
 */
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;

namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceEmployeeTargetGroupDetailBusiness
    {
        object GetPerformanceEmployeeTargetGroupDetailByEmployeeTargetGroupDetId(int employeeTargetGroupDetId);
        int AddPerformanceEmployeeTargetGroupDetailAndGetId(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail);
        void UpdatePerformanceEmployeeTargetGroupDetail(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail);
        void DeletePerformanceEmployeeTargetGroupDetail(int employeeTargetGroupDetId);
        object CreateTargetGroupDetailExplanation(TargetGroupObjectTypeEnum objectType, string code, TargetGroupCondEnum condition, string targetValue);
    }
}
