using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeCommuncationDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
    }
}
