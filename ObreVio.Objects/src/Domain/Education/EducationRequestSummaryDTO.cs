/*
 * Summary of an education request for approval, holding requester, education, reason and requested
 * dates, with two computed strings: ProcessDescription and DateRange.
 */
using ObreVio.Objects.Domain.Approval;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationRequestSummaryDTO : IApprovalProcessObject
    {
        [LDisplay("NameSurname")] public virtual string RequesterNameSurname { get; set; }

        [LDisplay("PositionDescription")] public virtual string RequesterPositionName { get; set; }

        [LDisplay("EducationName")] public virtual string EducationName { get; set; }

        [LDisplay("RequestReason")] public virtual string RequestReason { get; set; }

        public virtual DateTime? RequestedBeginDate { get; set; }
        public virtual DateTime? RequestedEndDate { get; set; }

        [LDisplay("RequestDate")]
        public virtual DateTime? RequestDate { get; set; }

        /// <summary>
        /// EmployeeId is shown under the IdentityNo key.
        /// </summary>
        [LDisplay("IdentityNo")]
        public virtual int EmployeeId { get; set; }

        /// <summary>
        /// Fills "{0} {1} - {2} {3}" with the reason plus WithReason, the begin date, the end date
        /// plus DateRange, and the name plus WithName and HasBeenRequested. Each null part becomes
        /// empty while the spaces and dash remain, and an empty but non-null reason still gets
        /// WithReason.
        /// </summary>
        public string ProcessDescription
        {
            get
            {
                return string.Format("{0} {1} - {2} {3}", RequestReason != null ? RequestReason + LLanguageResource.Translate("WithReason") : string.Empty,
                    RequestedBeginDate.HasValue ? RequestedBeginDate.Value.ToShortDateString() : string.Empty,
                    RequestedEndDate.HasValue ? RequestedEndDate.Value.ToShortDateString() + LLanguageResource.Translate("DateRange") : string.Empty,
                    EducationName != null ? EducationName + LLanguageResource.Translate("WithName") + LLanguageResource.Translate("HasBeenRequested") : string.Empty);
            }
        }
        /// <summary>
        /// Begin and end dates around " - "; with both missing it returns just " - ".
        /// </summary>
        public string DateRange
        {
            get
            {
                return string.Format("{0} - {1}", (RequestedBeginDate.HasValue ? RequestedBeginDate.Value.ToShortDateString() : string.Empty),
                    (RequestedEndDate.HasValue ? RequestedEndDate.Value.ToShortDateString() : string.Empty));

            }
        }
    }
}
