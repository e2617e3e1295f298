using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Performance
{
    /// <summary>
    /// An evaluator of an interim period employee; Score is a whole number while ScoreDetail keeps
    /// the fraction.
    /// </summary>
    public class PerformanceEmployeeEvaluatorDTO : IHRDTO
    {
        public int EvaluatorId { get; set; }
        public int InterimEmployeeCode { get; set; }
        public EvaluationConfirmationEnum Confirmation { get; set; }
        public int Score { get; set; }
        public EmployeeDTO EvaluatorEmployee { get; set; }
        public int EvaluatorEmployeeCode { get; set; }
        public EvaluatorTypeEnum EvaluatorGroupType { get; set; }
        public decimal? ScoreDetail { get; set; }

        public int? Scale { get; set; }

        /// <summary>
        /// Bu alan Performans Takım Lideri tarafından Deval değerlendirme sırasını tutar.
        /// PerformanceHUBForSupervisor View Tabında EvaluatorGroup tipi "PERFORMANS ÇALIŞANI DEĞERLENDİRİCİ" olanlar için kullanılır.
        /// </summary>
        public int Order { get; set; }


        /// <summary>
        /// Set from outside; it is not derived from EvaluatorGroupType.
        /// </summary>
        public string EvaluatorGroupTypeDisplay { get; set; }
    }


}
