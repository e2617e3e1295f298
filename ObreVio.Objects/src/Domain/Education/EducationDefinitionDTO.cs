/*
 * Defines one education: its category by CategoryCode plus the loaded Category, whether it is
 * internal or external, its purpose, duration and scoring limits, and optional exam and
 * certificate codes.
 */
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationDefinitionDTO : IHRDTO
    {
        public virtual string Code { get; set; }
        [LDisplay("EducationName")]
        public virtual string Name { get; set; }
        public virtual string CategoryCode { get; set; }
        public virtual EducationCategoryDTO Category { get; set; }
        /// <summary>
        /// The enum value and its display text share the InternalExternal key.
        /// </summary>
        [LDisplay("InternalExternal")]
        public virtual InternalExternalEnum? InternalExternal { get; set; }
        [LDisplay("InternalExternal")]
        public virtual string InternalExternalDisplay { get; set; }
        public virtual string DevelopmentTechnicDisplay { get; set; }
        public virtual double? Duration { get; set; }
        [LDisplay("EducationPurpose")]
        public virtual string EducationPurpose { get; set; }
        public virtual string ExamCode { get; set; }
        public virtual int? ScoreRatingMaxScore { get; set; }
        public virtual int? ScoreRatingPassScore { get; set; }
        /// <summary>
        /// An int, matching the type of CertificateDTO.Code.
        /// </summary>
        public virtual int? CertificateCode { get; set; }
    }
}
