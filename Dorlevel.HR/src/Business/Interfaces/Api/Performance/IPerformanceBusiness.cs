/*
 * Performance calls for B2E. They give paged grids per tab and role, target definition and
 * evaluation forms, and score calculations. They also save and confirm evaluations, return
 * evaluator results and answer visibility or permission checks. Most reads are scoped by the
 * logged-in employee together with an interim period employee id.
 */
using ObreVio.Objects.UI;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceBusiness
    {
        IPagedResult<PerformanceGridDTO> GetPerformanceGrids(int loggedInEmployeeId, int interimPeriodId, FilterDTO filter, PerformanceTabEnum performanceTab, PerformanceRoleEnum performanceRole);
        object GetPerformanceDefineTargetForm(int loggedInEmployeeId, int interimPeriodEmployeeId);
        /// <summary>
        /// The three evaluation form calls share one signature; evaluatorId, mode and formEdit are
        /// all nullable, so each may be left out.
        /// </summary>
        object GetPerformanceEvaluationFormForDisplay(int loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum? mode, bool? formEdit);
        object GetPerformanceEvaluationFormForEvaluation(int loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum? mode, bool? formEdit);
        object GetPerformanceEvaluationForm(int loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum? mode, bool? formEdit);
        object IsDefineTargetOperationsTabVisibleToEmployee(int loggedInEmployeeId);
        object ValidatePerformanceEmployeeTargetGroupWeight(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail);
        /// <summary>
        /// Four score calculations cover target-group-based and target-based scoring, each for
        /// score and for scale, all computed from a PerformanceEvaluationFormDTO.
        /// </summary>
        object CalculateTargetGroupBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO performanceEvaluationForm);
        object CalculateTargetGroupBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO performanceEvaluationForm);
        object CalculateTargetBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO performanceEvaluationForm);
        object CalculateTargetBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO performanceEvaluationForm);
        /// <summary>
        /// SaveEvaluations and SaveAndConfirmEvaluations take the whole form, while
        /// LastConfirmEvaluations takes only the interim period employee id.
        /// </summary>
        void SaveEvaluations(PerformanceEvaluationFormDTO performanceEvaluationForm);
        void SaveAndConfirmEvaluations(PerformanceEvaluationFormDTO performanceEvaluationForm);
        void LastConfirmEvaluations(int interimPeriodEmployeeId);
        object IsEmployeeEvaluatorOfAnyPerformanceEmployeeAsSupervisor(int loggedInEmployeeId);
        /// <summary>
        /// A target is addressed by its detail id, interim period, sequence number and target group
        /// together.
        /// </summary>
        object GetTargetBasedEvaluationModel(int loggedInEmployeeId, int employeeTargetDetailId, int interimPeriodId, int sequenceNo, int targetGroupId);
        object GetEvaluatorResults(int interimPeriodId, int interimPeriodEmployeeId, int evaluatedEmployeeId);
        B2EPerformanceViewData GetB2EViewData(int employeeId);
        object IsConditionOperationsAllowedByInterimPeriodEmployeeId(int interimPeriodEmployeeId);
        object IsConditionOperationsAllowedByEmployeeTargetGroupId(int employeeTargetGroupId);
    }
}
