using System;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>A prize or punishment of the employee: its type (PrizePunishmentTypeDTO.Code) and reason (PrizePunishmentReasonDTO.Id).</summary>
    public class EmployeePrizePunishmentDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int EmployeePrizePunishmentId { get; set; }
        public string PrizePunishmentTypeCode { get; set; }
        public int? PrizePunishmentReasonId { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
    }
}
