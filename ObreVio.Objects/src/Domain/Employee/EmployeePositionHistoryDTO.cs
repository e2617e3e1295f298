/*
 * Serializable position history row with a string code, name, surname, description and employee
 * name-surname, all virtual so subclasses may override them.
 */
using System;

namespace ObreVio.Objects.Domain.Employee
{
    [Serializable]
    public class EmployeePositionHistoryDTO : IHRDTO
    {
        #region " PROPERTIES "

        public virtual string Code { get; set; }

        public virtual string Name { get; set; }

        public virtual string Surname { get; set; }

        public virtual string Description { get; set; }

        public virtual string EmployeeNameSurname { get; set; }
        #endregion
    }
}
