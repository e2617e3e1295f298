/*
 * Employee target scales for a target group code: the default list, the list for one detail id,
 * and saving or updating a whole list. Updates also take the detail id, so a stored list belongs
 * to both the group code and the detail.
 */
using System.Collections.Generic;
using ObreVio.Objects.Domain.Performance;

namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceEmployeeTargetScaleBusiness
    {
        object GetDefaultPerformanceEmployeeTargetScaleList(int employeeTargetGroupCode);
        object GetPerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, int employeeTargetGroupDetId);
        void SavePerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, List<PerformanceEmployeeTargetScaleDTO> employeeTargetScaleList);
        void UpdatePerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, int employeeTargetGroupDetId, List<PerformanceEmployeeTargetScaleDTO> employeeTargetScaleList);
    }
}
