using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeRelativeDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int RelativeType { get; set; }
        public int RelativeId { get; set; }
    }
}
