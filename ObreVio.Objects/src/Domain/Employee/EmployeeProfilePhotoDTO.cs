/*
 * Serializable pairing of an employee id with a profile photo string and a name-surname.
 */
using System;

namespace ObreVio.Objects.Domain.Employee
{
    [Serializable]
    public class EmployeeProfilePhotoDTO : IHRDTO
    {
        public Int32 EmployeeId { get; set; }

        public String ProfilePhoto { get; set; }

        public String NameSurname { get; set; }
    }
}
