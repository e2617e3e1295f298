using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeReferenceDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
        public string ReferenceID { get; set; }
    }
}
