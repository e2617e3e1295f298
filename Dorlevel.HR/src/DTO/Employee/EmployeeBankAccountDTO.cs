using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeBankAccountDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
    }
}
