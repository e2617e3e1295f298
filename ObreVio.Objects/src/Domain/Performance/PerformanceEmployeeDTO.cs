/*
 * Carries one employee's record within an interim performance period: the ids, score, several
 * confirmation states with their display strings, template, form number and status, and detailed
 * scores with formatted views of them. The class is marked serializable, so runtime serializers
 * that honour the attribute also need the referenced types, such as EmployeeDTO and
 * PerformanceTemplateDTO, to be serializable.
 */
using System;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Performance
{
    [Serializable]
    public class PerformanceEmployeeDTO : IHRDTO
    {
        public int InterimPeriodEmployeeId { get; set; }
        public int InterimPeriodId { get; set; }
        public PerformanceInterimPeriodDTO InterimPeriod { get; set; }
        public int EmployeeCode { get; set; }
        public int? Score { get; set; }
        public EvaluationConfirmationEnum? Confirmation { get; set; }
        /// <summary>
        /// The display strings next to the enum properties are plain settable values. Nothing in
        /// this class derives them from the enums, so they must be filled separately and kept in
        /// step with them.
        /// </summary>
        public string ConfirmationDisplay { get; set; }
        public EmployeeDTO Employee { get; set; }

        /// <summary>
        ///  Confirmation of objectives entered by employee.
        ///  This is used in conjunction with Form_No.
        /// </summary>
        public PerfConfirmationEnum? TargetInputConfirmation { get; set; }
        public string TargetInputConfirmationDisplay { get; set; }

        /// <summary>
        /// Confirmation of evaluation process by employee.
        /// This is used in conjunction with Form_No.
        /// For the HUB used for one sided or multi directional evaluation.
        /// </summary>
        public EvaluationConfirmationEnum? EvulatorConfirmation { get; set; }
        public string EvulatorConfirmationDisplay { get; set; }

        public int? TemplateCode { get; set; }
        public PerformanceTemplateDTO Template { get; set; }

        /// <summary>
        /// This is used in conjunction with Confirmation.
        /// </summary>
        public int FormNo { get; set; }
        /// <summary>
        /// Not nullable, so an unset status reads as the enum's zero value.
        /// </summary>
        public FormStatusEnum Status { get; set; }
        public string StatusDisplay { get; set; }
        public string StatusDesc { get; set; }


        public  EvaluationConfirmationEnum? OnlineEvaluatorConfirm { get; set; }
        public EvaluationConfirmationEnum? selfConfirm { get; set; }
        public bool? isInEvaluationProcess { get; set; }
        public int? Scale { get; set; }
        public Decimal? ScoreDetail { get; set; }
        public string ScoreDetailDisplay
        {
            get
            {
                if (ScoreDetail.HasValue)
                {
                    // The "0.##" format keeps at most two decimals and drops trailing zeros. For
                    // example, 3.456 gives "3.46", 4.50 gives "4.5" and 7 gives "7". The decimal
                    // separator follows the current culture.
                    return ScoreDetail.Value.ToString("0.##");
                }
                else
                {
                    // A missing score shows as an empty string, never null, so views can render it
                    // directly.
                    return string.Empty;
                }
            }
        }

        public decimal? ExtendedScoreDetail { get; set; }
        public string ExtendedScoreDetailDisplay
        {
            get
            {
                if (ExtendedScoreDetail.HasValue)
                {
                    // Formats the same way as ScoreDetailDisplay, so 12.3 shows as "12.3", and a
                    // null value gives an empty string.
                    return ExtendedScoreDetail.Value.ToString("0.##");
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
