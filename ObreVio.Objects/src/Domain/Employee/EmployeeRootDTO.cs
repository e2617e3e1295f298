/*
 * Wraps an employee id together with an EmployeeCustomSearchDTO as one model.
 */
using ObreVio.Objects.UI;
using System;

namespace ObreVio.Objects.Domain.Employee
{
    public class EmployeeRootDTO : IHRDTO
    {
        #region " PROPERTIES "
        public Int32 EmployeeId { get; set; }

        public EmployeeCustomSearchDTO Employee { get; set; }
        #endregion
    }
}
