/*
 * Bundles an education plan with the participation request made for it.
 */
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationPlanRootDTO : IHRDTO
    {

        public virtual EducationPlanDTO EducationPlan { get; set; }

        public virtual EducationPlanRequestDTO Request { get; set; }

    }
}
