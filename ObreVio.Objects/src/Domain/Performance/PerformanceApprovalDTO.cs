/*
 * Presents a performance period request to the approval process and builds a one-line description
 * of it from the interim period name and the date range.
 */
using System;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceApprovalDTO : IApprovalProcessObject
    {
        public virtual DateTime BeginDate { get; set; }
        public virtual DateTime EndDate { get; set; }

        public virtual string EmployeeNameSurname { get; set; }
        public virtual string InterimPeriodName { get; set; }

        public virtual int EmployeeId { get; set; }

        public string ProcessDescription
        {
            get
            {                
                // The first slot holds the period name followed by the translated "WithName" text,
                // or is empty when the name is null, so the text then starts with a space. For
                // example, with a null name the result is a space, the begin date, " - ", then the
                // end date followed by the "DateRange" and "HasBeenRequested" translations. Both
                // dates use the current culture's short date pattern.
                return string.Format("{0} {1} - {2}",
                                     (InterimPeriodName != null ? InterimPeriodName + LLanguageResource.Translate("WithName") : string.Empty),
                                     BeginDate.ToShortDateString(),
                                     (EndDate.ToShortDateString() + LLanguageResource.Translate("DateRange") + LLanguageResource.Translate("HasBeenRequested")));
            }
        }
    }
}
