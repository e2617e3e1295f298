/*
 * Employee row for lookups. Both employment dates are nullable, so either one may be absent.
 */
using System;

namespace KVKK.Objects.Domain.Employee
{
    public class EmployeeLookupDTO : KVKKDTO
    {
        public String EmployeeId { get; set; }
        public String Company { get; set; }
        public String RegistrationId { get; set; }
        public String EmployeeNameSurname { get; set; }
        public DateTime? EmploymentDate { get; set; }
        public DateTime? EmploymentEndDate { get; set; }
        public Boolean IsActive { get; set; }
    }
}
