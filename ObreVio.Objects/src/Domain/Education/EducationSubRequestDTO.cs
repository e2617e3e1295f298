/*
 * The request part of EducationSubRequestRootDTO: the education by code and loaded definition,
 * name, description, reason and requested dates.
 */
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationSubRequestDTO : IHRDTO
    {
        public virtual string EducationCode { get; set; }
        public virtual EducationDefinitionDTO Education { get; set; }
        [LDisplay("EducationName")]
        public string Name { get; set; }

        [LDisplay("Description")]
        public virtual string EducationDescription { get; set; }

        [LDisplay("RequestReason")]
        public virtual string RequestReason { get; set; }

        /// <summary>
        /// PlanRequestBegin is keyed as RequestedDate, as in EducationRequestGridDTO.
        /// </summary>
        [LDisplay("RequestedDate")]
        public virtual DateTime? PlanRequestBegin { get; set; }

        [LDisplay("EndDate")]
        public virtual DateTime? PlanRequestEnd { get; set; }
    }
}
