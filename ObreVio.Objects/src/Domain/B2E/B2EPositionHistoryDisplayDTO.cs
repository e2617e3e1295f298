/*
 * One row of an employee's position history. BeginDate is required, EndDate may be null, and the
 * position, department and company names are plain strings.
 */
using System;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EPositionHistoryDisplayDTO : IHRDTO
    {
        public int? EmployeeCode { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string PositionName { get; set; }
        public string DepartmentName { get; set; }
        public string CompanyName { get; set; }
    }
}
