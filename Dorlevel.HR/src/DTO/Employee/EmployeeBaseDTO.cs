using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeBaseDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
    }
}
