using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeExperienceDTO : IHRDTO
    {
        public int EmployeeID { get; set; }
        public int ExperienceID { get; set; }
    }
}
