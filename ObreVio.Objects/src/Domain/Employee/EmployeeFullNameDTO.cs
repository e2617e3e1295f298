/*
 * Holds an employee's name parts (name, second name, first surname, surname) and a FullName that
 * is stored rather than built from them, plus an EntityId.
 */
using System;

namespace ObreVio.Objects.Domain.Employee
{
    public class EmployeeFullNameDTO : IHRDTO
    {
        #region " PROPERTIES "        
        public Int32 EmployeeId { get; set; }

        public String Name { get; set; }

        public String SecondName { get; set; }

        public String FirstSurname { get; set; }

        public String Surname { get; set; }

        public String FullName { get; set; }

        public Int32 EntityId { get; set; }
        #endregion
    }
}
