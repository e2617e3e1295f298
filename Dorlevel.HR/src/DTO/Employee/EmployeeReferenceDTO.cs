using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeReferenceDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int ReferenceID { get; set; }
    }
}
