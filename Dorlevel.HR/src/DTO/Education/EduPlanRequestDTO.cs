using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Education
{
    public class EduPlanRequestDTO : IHRDTO
    {
        public string EducationPlan { get; set; }
        public string Request { get; set; }
    }
}
