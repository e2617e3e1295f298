/*
 * Quality record with a group, type, duration settings and evaluation unit. Its string lengths are
 * declared for DataAnnotations validation.
 */
using ObreVio.Objects.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class QualityDTO : IHRDTO
    {
        public int Code { get; set; }

        [StringLength(100)]
        public string Name { get; set; }

        [StringLength(2000)]
        public string LongDescription { get; set; }

        /// <summary>
        /// Capped at 8 characters and paired with the optional Group object.
        /// </summary>
        [StringLength(8)]
        public string GroupCode { get; set; }
        public QualityGroupDTO Group { get; set; }

        public QualityTypeEnum? Type { get; set; }

        public QualityDurationTypeEnum? DurationType { get; set; }
        public int EvaluationUnit { get; set; }

        /// <summary>
        /// Duration is nullable, while EvaluationUnit is a plain int that reads 0 until set.
        /// </summary>
        public int? Duration { get; set; }

        public YesNoEnum? BeQuestionedOnRecruit { get; set; }
        public YesNoEnum? AsGeneral { get; set; }
    }
}
