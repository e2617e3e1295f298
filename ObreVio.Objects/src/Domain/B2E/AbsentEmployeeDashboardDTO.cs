/*
 * Carries one absent employee's dashboard row and builds a translated summary of the absence in
 * Description from the stored dates and amounts. Realised dates take precedence over requested
 * ones. Within each pair of dates, days win over hours and hours win over minutes. The absence
 * type name is then appended when present. Description reads the other properties on every call,
 * so they must be set before it is read.
 */
using System;
using ObreVio.Objects.Domain.Base;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.B2E
{
    public class AbsentEmployeeDashboardDTO : IHRDTO
    {
        public int EmployeeId { get; set; }

        public string Image { get; set; }

        public string DemandantName { get; set; }
        
        public int AbsenceTypeId { get; set; }

        public string  AbsenceTypeName { get; set; }

        public DateTime? AbsenteeBeginDate { get; set; }
        public DateTime? BackToWorkDate { get; set; }
        public DateTime? RealisationBeginDate { get; set; }
        public DateTime? RealisationBackToWorkDate { get; set; }

        public virtual double? RealisationDays { get; set; }

        public virtual double? RealisationHours { get; set; }

        public virtual double? RequestedDays { get; set; }

        public virtual double? RequestedHours { get; set; }

        public virtual int? RequestedMinute { get; set; }

        public virtual int? RealMinute { get; set; }

        public string Description 
        { 
            get
            {
                // Stays empty when neither pair of dates is complete, so the result can be only
                // the absence type suffix or an empty string.
                var strDescription = string.Empty;
                // Realised values are used only when both realised dates are set. For example,
                // realised dates plus RealisationDays = 2 send both dates and 2 to the day
                // template, and every requested value is ignored.
                if (RealisationBeginDate.HasValue && RealisationBackToWorkDate.HasValue)
                {
                    if (RealisationDays.HasValue && RealisationDays > 0)
                    {
                        // The day template gets three arguments: begin date, back-to-work date and
                        // day count. ToShortDateString formats the dates in the current culture.
                        strDescription = string.Format(LLanguageResource.Translate("AbsentEmployeeDescriptionForDay"), RealisationBeginDate.Value.ToShortDateString(), RealisationBackToWorkDate.Value.ToShortDateString(), RealisationDays.Value);
                    }
                    else if (RealisationHours.HasValue && RealisationHours > 0)
                    {
                        // The hour template gets two arguments: the begin date and the hour count.
                        // There is no back-to-work date here.
                        strDescription = string.Format(LLanguageResource.Translate("AbsentEmployeeDescriptionForHour"), RealisationBeginDate.Value.ToShortDateString(), RealisationHours.Value);
                    }
                    else
                    {
                        // A null RealMinute is shown as zero when days and hours are both missing or
                        // not positive.
                        strDescription = string.Format(LLanguageResource.Translate("AbsentEmployeeDescriptionForMinute"), RealisationBeginDate.Value.ToShortDateString(), RealMinute.GetValueOrDefault());
                    }
                }
                else if (AbsenteeBeginDate.HasValue && BackToWorkDate.HasValue)
                {
                    // Requested days are used only while RealisationDays is null. So if a realised
                    // day count exists but a realised date is missing, this falls through to hours
                    // or minutes even when RequestedDays is positive.
                    if (RequestedDays.HasValue && RequestedDays > 0 && !RealisationDays.HasValue)
                    {
                        strDescription = string.Format(LLanguageResource.Translate("AbsentEmployeeDescriptionForDay"), AbsenteeBeginDate.Value.ToShortDateString(), BackToWorkDate.Value.ToShortDateString(), RequestedDays.Value);
                    }
                    else if (RequestedHours.HasValue && RequestedHours > 0 && !RealisationHours.HasValue)
                    {
                        strDescription = string.Format(LLanguageResource.Translate("AbsentEmployeeDescriptionForHour"), AbsenteeBeginDate.Value.ToShortDateString(), RequestedHours.Value);
                    }
                    else
                    {
                        // A null RequestedMinute is shown as zero at this point.
                        strDescription = string.Format(LLanguageResource.Translate("AbsentEmployeeDescriptionForMinute"), AbsenteeBeginDate.Value.ToShortDateString(), RequestedMinute.GetValueOrDefault());
                    }
                }
                // The suffix is added even when no date pair matched. In that case the result
                // begins with a space.
                if (AbsenceTypeName != null)
                {
                    strDescription = strDescription + " " + LLanguageResource.Translate("AbsenceType") + ": " + AbsenceTypeName;
                }

                return strDescription;
            } 
        }
    }
}
