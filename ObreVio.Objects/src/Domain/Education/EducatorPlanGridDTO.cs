/*
 * Grid row of an education plan keyed by plan Code with a string EmployeeCode, showing purpose,
 * dates and duration.
 */
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.Education
{
    public class EducatorPlanGridDTO : IHRDTO
    {
        
        public string Code { get; set; }

        [LDisplay("EducationName")]
        public string Name { get; set; }

        public string EmployeeCode { get; set; }

        [LDisplay("EducationPurpose")]
        public string EducationPurpose { get; set; }

        /// <summary>
        /// Both plan dates render as dd.MM.yyyy.
        /// </summary>
        [LDisplay("BeginDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd.MM.yyyy}")]
        public DateTime? PlanBeginDate { get; set; }

        [LDisplay("EndDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd.MM.yyyy}")]
        public DateTime? PlanEndDate { get; set; }

        /// <summary>
        /// DurationType and Duration hold the raw unit and amount; DurationWithType is the text
        /// shown under the Duration key.
        /// </summary>
        public DurationTypeEnum? DurationType { get; set; }
        public double? Duration { get; set; }

        [LDisplay("Duration")]
        public string DurationWithType { get; set; }
    }
}
