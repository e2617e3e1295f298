/*
 * Carries the days and hours an employee actually used on an absence through the approval flow.
 * Its two computed properties build translated text from these values: ProcessDescription gives a
 * full summary, and DateRange gives a single amount.
 */
using ObreVio.Objects.Domain.Approval;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.Domain.Absentee
{
    public class AbsenceUsageDTO : IApprovalProcessObject
    {
        /// <summary>
        /// The NameSurname display key labels this field as the person's name.
        /// </summary>
        [LDisplay("NameSurname")]
        public virtual string DemandantName { get; set; }
        public virtual string AbsenceTypeName { get; set; }
        public virtual DateTime RealisationBeginDate { get; set; }
        public virtual DateTime RealisationBackToWorkDate { get; set; }
        public virtual double RealisationDays { get; set; }
        public virtual double RealisationHours { get; set; }
        public virtual DateTime? RealBeginTime { get; set; }
        public virtual DateTime? RealEndTime { get; set; }
        public virtual string AbsenceReason { get; set; }
        public virtual string AbsenceTypeReason { get; set; }
        public virtual string PhoneDuringAbsence { get; set; }
        public virtual string AddressDuringAbsence { get; set; }
        public virtual int EmployeeId { get; set; }
        public string ProcessDescription
        {
            get
            {
                // Both the day count and the hour count always appear, even when one of them is
                // zero. For example, 2 days and 0 hours gives "2 Day", then "0 Hour" with the
                // HasBeenRequested text added.
                return string.Format("{0} {1} - {2} {3} {4}",
                    AbsenceTypeName != null ? AbsenceTypeName + LLanguageResource.Translate("TypeIn") : string.Empty,
                    RealisationBeginDate.ToShortDateString(),
                    RealisationBackToWorkDate.ToShortDateString() + LLanguageResource.Translate("DateRange"),
                    RealisationDays.ToString() + " " + LLanguageResource.Translate("Day"),
                    RealisationHours.ToString() + " " + LLanguageResource.Translate("Hour") + LLanguageResource.Translate("HasBeenRequested"));
            }
        }
        public string DateRange
        {
            get
            {
                // Days are shown only when there is at least one whole day. For example, 0.5 days
                // and 4 hours gives "4 Hour", and 1.5 days gives "1.5 Day".
                return string.Format("{0}", RealisationDays >= 1 ? RealisationDays + " " + LLanguageResource.Translate("Day") : RealisationHours + " " + LLanguageResource.Translate("Hour"));
            }
        }
    }
}
