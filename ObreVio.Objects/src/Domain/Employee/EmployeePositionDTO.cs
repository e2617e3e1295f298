/*
 * Pairs an employee id with a position object.
 */
using System;

using ObreVio.Objects.Domain.Organization;

namespace ObreVio.Objects.Domain.Employee
{
    public class EmployeePositionDTO : IHRDTO
    {
        #region " PROPERTIES "
        public Int32 EmployeeId { get; set; }

        public PositionDTO Position { get; set; }
        #endregion

        #region " CONSTRUCTOR "
        public EmployeePositionDTO()
        {
            // Creating an empty PositionDTO means Position is never null right after construction,
            // so callers can set its members at once.
            this.Position = new PositionDTO();
        }
        #endregion
    }
}
