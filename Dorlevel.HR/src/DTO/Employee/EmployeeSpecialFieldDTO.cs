using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeSpecialFieldDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
    }
}
