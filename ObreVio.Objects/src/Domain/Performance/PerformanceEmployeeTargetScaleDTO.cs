/*
 * One scale value with its explanations for a target group detail. This type does not implement
 * IHRDTO.
 */
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEmployeeTargetScaleDTO
    {
        public int Id { get; set; }
        public int EmployeeTargetGroupDetId { get; set; }
        public int ScaleValue { get; set; }
        /// <summary>
        /// Explanation is capped at 50 characters, while MainExplanation has no limit.
        /// </summary>
        [StringLength(50, ErrorMessage = "StringLengthErrorMessage")]
        public string Explanation { get; set; }
        public string MainExplanation { get; set; }
    }
}
