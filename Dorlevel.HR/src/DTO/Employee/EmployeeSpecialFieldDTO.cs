/*
 * Carries one employee's eight user fields; EmployeeSpecialFieldMap reads and writes them as
 * columns of that employee's single row, keyed by EmployeeId.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>The employee's user-defined fields (those of EmployeeApiDTO), on the employee's row.</summary>
    public class EmployeeSpecialFieldDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        /// <summary>
        /// Though named Int, these four are strings, so this type neither checks nor converts any
        /// number.
        /// </summary>
        public string UserOptionalInt1 { get; set; }
        public string UserOptionalInt2 { get; set; }
        public string UserOptionalInt3 { get; set; }
        public string UserOptionalInt4 { get; set; }
        public string UserOptionalStr1 { get; set; }
        public string UserOptionalStr2 { get; set; }
        public string UserOptionalStr3 { get; set; }
        public string UserOptionalStr4 { get; set; }
    }
}
