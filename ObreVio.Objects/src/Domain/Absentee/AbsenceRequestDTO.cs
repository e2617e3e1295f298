/*
 * Carries an employee's leave request through the approval flow as an IApprovalProcessObject, with
 * the requested dates, duration and balance figures. Two computed properties turn these values
 * into text using translated resource strings: ProcessDescription gives a one-line summary of the
 * request, and DateRange gives the requested amount with its unit.
 */
using ObreVio.Objects.Domain.Approval;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.Domain.Absentee
{
    public class AbsenceRequestDTO : IApprovalProcessObject
    {
        public virtual string DemandantName { get; set; }
        public virtual string AbsenceTypeName { get; set; }
        public virtual string AbsenceTypeCode { get; set; }
        public virtual DateTime BeginDate { get; set; }
        public virtual DateTime BackToWorkDate { get; set; }
        public virtual double RequestedDuration { get; set; }
        public virtual string RequestedDurationForMinute { get; set; }
        public virtual DateTime? RequestBeginTime { get; set; }
        public virtual DateTime? RequestEndTime { get; set; }
        public virtual string RequestedDurationType { get; set; }
        public virtual string AbsenceReason { get; set; }
        public virtual string AbsenceTypeReason { get; set; }
        public virtual string PhoneDuringAbsence { get; set; }
        public virtual string AddressDuringAbsence { get; set; }
        public virtual double? DeservedDays { get; set; }
        public virtual double? UsedDays { get; set; }
        public virtual double? RemainingDays { get; set; }
        public virtual double? AskedButNotUsedDays { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual int? MaxDayLimit { get; set; }
        public virtual string MaxPeriod { get; set; }
        public  virtual int MaxPeriodType { get; set; }
        public  virtual string SubstituteEmployeeNameSurname { get; set; }
        public string ProcessDescription
        {
            get
            {
                // RequestedDurationType is read with no null check, so it must be set before this
                // getter runs. When it contains the translated "Minute" word, the numeric duration
                // slot is left empty.
                bool isMinute = RequestedDurationType.Contains(LLanguageResource.Translate("Minute"));
                // For type name "Annual", dates 01.03 and 05.03, duration 4 and type "Day", this
                // gives "Annual" + TypeIn text, then "01.03 - 05.03" + DateRange text, then "4
                // Day" + HasBeenRequested text.
                return string.Format("{0} {1} - {2} {3} {4}",
                    AbsenceTypeName != null ? AbsenceTypeName + LLanguageResource.Translate("TypeIn") : string.Empty,
                    BeginDate.ToShortDateString(),
                    BackToWorkDate.ToShortDateString() + LLanguageResource.Translate("DateRange"),
                    isMinute ? string.Empty : (object)RequestedDuration,
                    RequestedDurationType + LLanguageResource.Translate("HasBeenRequested"));
            }
        }
        public string DateRange
        {
            get
            {
                return string.Format("{0}", RequestedDuration >= 0 ? RequestedDuration + " " +
                RequestedDurationType :
                (Convert.ToDouble(string.IsNullOrEmpty(RequestedDurationForMinute) ? null : RequestedDurationForMinute) >= 0 ?
                RequestedDurationForMinute + " " + LLanguageResource.Translate("Minute") :
                ""));
            }
        }
    }
}
