/*
 * Record of an education an employee took, with its dates, the linked definition, the score after
 * the education, duration, educator and a RealEducationId.
 */
using System;

namespace ObreVio.Objects.Domain.Education
{

    [Serializable]
    public class EmployeeEducationDTO : IHRDTO
    {
        public virtual int EducationTraId { get; set; }
        [LDisplay("BeginDate")]
        public virtual DateTime? EducationDate { get; set; }
        [LDisplay("EndDate")]
        public virtual DateTime? EndEducationDate { get; set; }
        public virtual EducationDefinitionDTO Education { get; set; }
        /// <summary>
        /// A non-nullable float, so a record without a score carries 0.
        /// </summary>
        [LDisplay("AfterEducationScore")]
        public virtual float AfterEducationScore { get; set; }
        /// <summary>
        /// Duration and DurationWithType share the Duration key.
        /// </summary>
        [LDisplay("Duration")]
        public virtual double? Duration { get; set; }
        [LDisplay("Duration")]
        public virtual string DurationWithType { get; set; }
        public virtual string Educator { get; set; }
        public virtual int? RealEducationId { get; set; }
        public virtual int EmployeeCode { get; set; }
    }
}
