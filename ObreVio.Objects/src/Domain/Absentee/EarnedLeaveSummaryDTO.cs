/*
 * Holds one absence type's earned, used and remaining counts for an employee.
 */
using System;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class EarnedLeaveSummaryDTO : IHRDTO
    {
        public int AbsenceTypeId { get; set; }
        public string AbsenceTypeName { get; set; }
        public double EarnedAbsenceCount { get; set; }
        public double UsedAbsence { get; set; }
        public double RemainingAbsence { get; set; }
    }
}
