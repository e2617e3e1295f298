using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeePrizePunishmentDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
        public int EmployeePrizePunishmentId { get; set; }
    }
}
