/*
 * Grid row for an education request, mirroring B2EEducationRequestDTO without its entity id
 * fields, NotJoinReason, virtual members or length and required attributes; Description and
 * DisplayName are derived the same way.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.Domain.Education
{
    public class EducationRequestGridDTO : IHRDTO
    {
        public int TypeId { get; set; }

        public string Code { get; set; }

        [LDisplay("Description")]
        public string Description
        {
            get
            {
                if (this.Education != null && !string.IsNullOrEmpty(this.Education.Name))
                {
                    if (!string.IsNullOrEmpty(Name))
                    {
                        return string.Format("[{0}]({1})-{2}", Code, Name, this.Education.Name);
                    }
                    else
                    {
                        return string.Format("[{0}]-{1}", Code, this.Education.Name);
                    }
                }
                return string.Empty;
            }
        }
        [LDisplay("RequestDate")] public DateTime? RequestDate { get; set; }
        public string EducationCode { get; set; }
        public EducationDefinitionDTO Education { get; set; }
        /// <summary>
        /// Same text as Description.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Description;
            }
        }
        [LDisplay("EducationName")]
        public string Name { get; set; }

        [LDisplay("Description")]
        public string EducationDescription { get; set; }

        [LDisplay("RequestReason")]
        public string RequestReason { get; set; }

        /// <summary>
        /// Shares the RequestReason key with RequestReason.
        /// </summary>
        [LDisplay("RequestReason")]
        public string NewRequestReason { get; set; }

        /// <summary>
        /// Here PlanRequestBegin uses the RequestedDate key, while B2EEducationRequestDTO keys it
        /// as BeginDate.
        /// </summary>
        [LDisplay("RequestedDate")]
        public DateTime? PlanRequestBegin { get; set; }

        [LDisplay("EndDate")]
        public DateTime? PlanRequestEnd { get; set; }

        public DateTime? NewPlanRequestBegin { get; set; }

        public DateTime? NewPlanRequestEnd { get; set; }

        /// <summary>
        /// Each requester id comes with its loaded EmployeeSummaryDTO.
        /// </summary>
        public Int32? DemandantEmployeeId { get; set; }

        public EmployeeSummaryDTO DemandantEmployee { get; set; }

        public Int32? RequestEmployeeId { get; set; }

        public EmployeeSummaryDTO RequestEmployee { get; set; }

        public string SectionConfirmation { get; set; }
        public string SectionRejectionReason { get; set; }
        public EmployeeSummaryDTO ConfirmationEmployee { get; set; }
        public Int32? SectionConfirmationId { get; set; }
        public Int32? HrConfirmation { get; set; }
        public string HrConfirmationReason { get; set; }

        /// <summary>
        /// Status text beside the numeric HrConfirmation.
        /// </summary>
        [LDisplay("RequestStatus")]
        public string HrConfirmationDisplay { get; set; }
    }
}
