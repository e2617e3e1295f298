using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeBodySizeDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
    }
}
