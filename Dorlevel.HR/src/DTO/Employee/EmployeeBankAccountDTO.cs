using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeBankAccountDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
    }
}
