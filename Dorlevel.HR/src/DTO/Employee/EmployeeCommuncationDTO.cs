using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeCommuncationDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
    }
}
