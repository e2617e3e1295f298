/*
 * Model for one evaluation form. It gathers the employee, the interim and main periods, separate
 * evaluation records for each evaluator role, the target groups with their evaluations, and scale
 * data. Flags on the model steer editing and scoring. Target groups go in through AddTargetGroup,
 * which creates the list on first use, so callers need not assign it first.
 */
using System.Collections.Generic;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluationFormDTO : IHRDTO
    {
        public PerformanceEmployeeDTO PerformanceEmployee { get; set; }
        public PerformanceInterimPeriodDTO InterimPeriod { get; set; }
        public PerformanceMainPeriodAllDTO MainPeriod { get; set; }
        /// <summary>
        /// These four slots share one type and serve one role each. HasSelfEvaluator,
        /// HasSupervisorEvaluator and HasUpperSupervisorEvaluator are separate flags and are not
        /// derived from these slots.
        /// </summary>
        public PerformanceEmployeeEvaluationDTO EmployeeEvaluation { get; set; }
        public PerformanceEmployeeEvaluationDTO EvaluatedEvaluation { get; set; }
        public PerformanceEmployeeEvaluationDTO SupervisorEvaluation { get; set; }
        public PerformanceEmployeeEvaluationDTO UpperSupervisorEvaluation { get; set; }

        public PerformanceEmployeeEvaluatorDTO EmployeeEvaluator { get; set; }

        public IList<PerformanceEvaluationFormTargetGroupDTO> EvaluationFormTargetGroupList { get; set; }
        public IList<PerformanceEvaluationFormTargetGroupEvaluationDTO> EvaluationFormTargetGroupEvaluationList { get; set; }

        public IList<PerformanceEvaluatorEvaluationDTO> EvaluatorEvaluationList { get; set; }
        /// <summary>
        /// ScaleList holds select-list items, while ScaleDtoList holds full main period scale
        /// records. The two are set independently.
        /// </summary>
        public IList<SelectListItemDTO> ScaleList { get; set; }
        public IList<PerformanceMainPeriodScaleDTO> ScaleDtoList { get; set; }

        /// <summary>
        /// Mode and EvaluatorGroupType are nullable, so null stays apart from every enum member.
        /// </summary>
        public PerformanceEvaluationFormEnum? Mode { get; set; }
        public EvaluatorTypeEnum? EvaluatorGroupType { get; set; }
        public bool FormEdit { get; set; }
        public bool LastConfirm { get; set; }
        public bool ShowCurrentScore { get; set; }
        public bool HasSelfEvaluator { get; set; }
        public bool HasSupervisorEvaluator { get; set; }
        public bool HasUpperSupervisorEvaluator { get; set; }
        public bool IsInEvaluationProcess { get; set; }
        public EvaluationEnum Evaluation { get; set; }
        public bool GeneralScoring { get; set; }
        public bool ScoreScale { get; set; }
        public int? MaxScore { get; set; }
        public bool ScoreWithScale { get; set; }

        /// <summary>
        /// ReturnTabIndex and ReturnUrl are carried as plain data, and nothing in this type reads
        /// them.
        /// </summary>
        public int ReturnTabIndex { get; set; }
        public string ReturnUrl { get; set; }

        /// <summary>
        /// Creates EvaluationFormTargetGroupList when it has not been assigned, then adds the group.
        /// </summary>
        public void AddTargetGroup(PerformanceEvaluationFormTargetGroupDTO targetGroup)
        {
            if (EvaluationFormTargetGroupList == null)
                EvaluationFormTargetGroupList = new List<PerformanceEvaluationFormTargetGroupDTO>();
            EvaluationFormTargetGroupList.Add(targetGroup);
        }
    }
}
