/*
 * Holds one employee's leave balance figures, with the day counts as decimals so fractional days
 * fit.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Absentee
{
    /// <summary>An employee's earned, used and remaining leave days.</summary>
    public class B2ECalculatedAbsenteeDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public string NameSurname { get; set; }
        public decimal DeservedDays { get; set; }
        public decimal UsedDays { get; set; }
        /// <summary>
        /// Days requested but not yet used, kept apart from UsedDays.
        /// </summary>
        public decimal AskedButNotUsedDays { get; set; }
        public decimal RemainingDays { get; set; }
        public int Level { get; set; }
    }
}
