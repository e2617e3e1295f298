/*
 * Loads an education plan by its id inside one HRSession.Run call and, when the plan names a
 * definition, attaches that education definition before returning.
 */
using Dorlevel.HR.DataAccess;
using ObreVio.Objects.Domain.Education;

namespace Dorlevel.HR.Business.Education
{
    public static class EducationPlanBiz
    {
        /// <summary>The plan with the education it teaches.</summary>
        public static EducationPlanDTO GetEducationPlanDto(string planId)
        {
            return HRSession.Run(s =>
            {
                var plan = s.Get<EducationPlanDTO>(planId);
                // A null plan or an empty Definition skips the second lookup, so Education stays
                // unset.
                if (plan != null && !string.IsNullOrEmpty(plan.Definition))
                    plan.Education = s.Get<EducationDefinitionDTO>(plan.Definition);
                return plan;
            });
        }
    }
}
