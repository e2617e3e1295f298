using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeBaseDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
    }
}
