/*
 * Performance steps on an interim period employee: completing target definitions, confirming
 * targets as employee or as supervisor, and rejecting them. A paged list returns the logged-in
 * employee's evaluation results.
 */
using ObreVio.Objects.UI;
using ObreVio.Objects.Domain.Performance;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceEmployeeBusiness
    {
        void SaveAndCompleteTargetDefines(int loggedInEmployeeId, int interimPeriodEmployeeId);
        void ConfirmTargetsAsEmployee(int interimPeriodEmployeeId);
        void ConfirmTargetsAsSupervisor(int interimPeriodEmployeeId);
        void RejectTargets(int interimPeriodEmployeeId);
        IPagedResult<PerformanceEvaluationResultDTO> GetMyPerformanceEvaluationResults(int loggedInEmployeeId, FilterDTO filter);
    }
}
