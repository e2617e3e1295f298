/*
 * One visa of an employee, linked by EmployeeId; EmployeeVisaMap keys it by Id, and both dates are
 * kept as strings.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class VisaDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int Id { get; set; }
        public string VisaEndDate { get; set; }
        public string VisaStartDate { get; set; }
        public string VisaNumber { get; set; }
    }
}
