using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceEmployeeBusiness
    {
        void SaveAndCompleteTargetDefines(object loggedInEmployeeId, int interimPeriodEmployeeId);
        void ConfirmTargetsAsEmployee(int interimPeriodEmployeeId);
        void ConfirmTargetsAsSupervisor(int interimPeriodEmployeeId);
        void RejectTargets(int interimPeriodEmployeeId);
        object GetMyPerformanceEvaluationResults(object loggedInEmployeeId, FilterDTO filter);
    }
}
