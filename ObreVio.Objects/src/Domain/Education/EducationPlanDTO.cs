/*
 * One scheduled run of an education, with its own code, name, definition text, dates, duration and
 * location plus the underlying EducationDefinitionDTO; B2EEducationPlanRequestDTO builds its
 * description from Definition and the plan dates.
 */
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationPlanDTO : IHRDTO
    {
        public string Code { get; set; }

        [LDisplay("EducationName")]
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// PlanBeginDate and PlanEndDate render as dd.MM.yyyy; PlanStartTime and PlanEndTime reuse
        /// the same keys without that format.
        /// </summary>
        [LDisplay("BeginDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd.MM.yyyy}")]
        public DateTime? PlanBeginDate { get; set; }

        [LDisplay("EndDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd.MM.yyyy}")]
        public DateTime? PlanEndDate { get; set; }

        /// <summary>
        /// Duration text with its unit, apart from the numeric Duration.
        /// </summary>
        [LDisplay("Duration")]
        public string DurationWithType { get; set; }

        public virtual EducationPlanTypeEnum? PlanStatus { get; set; }

        public double? Duration { get; set; }

        public string Definition { get; set; }

        [LDisplay("BeginDate")]
        public DateTime? PlanStartTime { get; set; }

        [LDisplay("EndDate")]
        public DateTime? PlanEndTime { get; set; }

        public EducationDefinitionDTO Education { get; set; }
        [LDisplay("EducationLocation")]
        public string EducationLocation { get; set; }


    }
}
