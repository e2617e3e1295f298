/*
 * Employee grid row with the same fields as EmployeeLookupDTO in a different order. The employment
 * dates are nullable.
 */
using System;

namespace KVKK.Objects.Domain.Employee
{
    public class MultipleAddPermissionEmployeeGridDTO : KVKKDTO
    {
        public String EmployeeId { get; set; }

        public Boolean IsActive { get; set; }

        public String Company { get; set; }

        public String RegistrationId { get; set; }

        public String EmployeeNameSurname { get; set; }

        public DateTime? EmploymentDate { get; set; }

        public DateTime? EmploymentEndDate { get; set; }
    }
}
