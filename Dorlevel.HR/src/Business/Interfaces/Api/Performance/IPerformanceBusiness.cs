using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceBusiness
    {
        object GetPerformanceGrids(object loggedInEmployeeId, int interimPeriodId, FilterDTO filter, PerformanceTabEnum performanceTab, PerformanceRoleEnum performanceRole);
        object GetPerformanceDefineTargetForm(object loggedInEmployeeId, int interimPeriodEmployeeId);
        object GetPerformanceEvaluationFormForDisplay(object loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum mode, bool? formEdit);
        object GetPerformanceEvaluationFormForEvaluation(object loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum mode, bool? formEdit);
        object GetPerformanceEvaluationForm(object loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum mode, bool? formEdit);
        object IsDefineTargetOperationsTabVisibleToEmployee(object loggedInEmployeeId);
        object ValidatePerformanceEmployeeTargetGroupWeight(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail);
        object CalculateTargetGroupBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO performanceEvaluationForm);
        object CalculateTargetGroupBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO performanceEvaluationForm);
        object CalculateTargetBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO performanceEvaluationForm);
        object CalculateTargetBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO performanceEvaluationForm);
        void SaveEvaluations(PerformanceEvaluationFormDTO performanceEvaluationForm);
        void SaveAndConfirmEvaluations(PerformanceEvaluationFormDTO performanceEvaluationForm);
        void LastConfirmEvaluations(int interimPeriodEmployeeId);
        object IsEmployeeEvaluatorOfAnyPerformanceEmployeeAsSupervisor(object loggedInEmployeeId);
        object GetTargetBasedEvaluationModel(object loggedInEmployeeId, int employeeTargetDetailId, int interimPeriodId, int sequenceNo, int targetGroupId);
        object GetEvaluatorResults(int interimPeriodId, int interimPeriodEmployeeId, int evaluatedEmployeeId);
        B2EPerformanceViewData GetB2EViewData(int employeeId);
        object IsConditionOperationsAllowedByInterimPeriodEmployeeId(int interimPeriodEmployeeId);
        object IsConditionOperationsAllowedByEmployeeTargetGroupId(int employeeTargetGroupId);
    }
}
