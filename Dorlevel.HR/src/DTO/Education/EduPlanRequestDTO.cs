/*
 * Pairs an education plan with a request for it, so both travel together.
 */
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Education
{
    public class EduPlanRequestDTO : IHRDTO
    {
        public EducationPlanDTO EducationPlan { get; set; }
        public EducationPlanRequestDTO Request { get; set; }
    }
}
