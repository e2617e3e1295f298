using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeePrizePunishmentDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int EmployeePrizePunishmentId { get; set; }
    }
}
