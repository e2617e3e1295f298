/*
 * Evaluation data for one target group, held as a general entry plus one entry per role (employee,
 * supervisor and upper supervisor). Each entry has a matching list of detail evaluations.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluationFormTargetGroupEvaluationDTO : IHRDTO
    {
        public PerformanceEmpTargetGroupEvaluationDTO TargetGroupEvaluation { get; set; }
        public PerformanceEmpTargetGroupEvaluationDTO EmployeeTargetGroupEvaluation { get; set; }
        public PerformanceEmpTargetGroupEvaluationDTO SupervisorTargetGroupEvaluation { get; set; }
        public PerformanceEmpTargetGroupEvaluationDTO UpperSupervisorTargetGroupEvaluation { get; set; }

        /// <summary>
        /// These are concrete List types, unlike the IList properties elsewhere. None is created
        /// here, so each stays null until assigned.
        /// </summary>
        public List<PerformanceEmpTargetDetailsEvaluationDTO> TargetDetailEvaluationList { get; set;}
        public List<PerformanceEmpTargetDetailsEvaluationDTO> EmployeeTargetDetailEvaluationList { get; set; }
        public List<PerformanceEmpTargetDetailsEvaluationDTO> SupervisorTargetDetailEvaluationList { get; set; }
        public List<PerformanceEmpTargetDetailsEvaluationDTO> UpperSupervisorTargetDetailEvaluationList { get; set; }
    }
}
