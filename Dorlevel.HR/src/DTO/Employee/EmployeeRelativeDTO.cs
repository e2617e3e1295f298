using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeRelativeDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
        public string RelativeType { get; set; }
        public string RelativeId { get; set; }
    }
}
