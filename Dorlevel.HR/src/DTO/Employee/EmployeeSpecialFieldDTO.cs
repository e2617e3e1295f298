using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeSpecialFieldDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
    }
}
