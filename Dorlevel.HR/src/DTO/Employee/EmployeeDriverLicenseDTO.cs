using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeDriverLicenseDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int Id { get; set; }
    }
}
