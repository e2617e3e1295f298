/*
 * Holds what a profile card shows: a photo string, a full name and a position name.
 */
using System;

namespace ObreVio.Objects.Domain.Employee
{
    public class EmployeeProfileCardDTO : IHRDTO
    {
        #region " PROPERTIES "
        public String Photo { get; set; }

        public String FullName { get; set; }

        public String PositionName { get; set; }
        #endregion

        #region " CONSTRUCTOR "
        public EmployeeProfileCardDTO()
        {
            // All three start as empty strings, so a fresh card returns empty text instead of
            // null.
            this.Photo = String.Empty;
            this.FullName = String.Empty;
            this.PositionName = String.Empty;
        }
        #endregion
    }
}
