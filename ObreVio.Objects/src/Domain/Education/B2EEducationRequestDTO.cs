/*
 * An employee's education request as entered and confirmed: it links an EducationDefinitionDTO,
 * the requesting and demanding employees and the section and HR confirmation results, and derives
 * Description and DisplayName from Code, Name and the linked education. The New* reason and date
 * fields are separate from RequestReason and the plan request dates, so both sets can be carried
 * at once.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class B2EEducationRequestDTO : IHRDTO
    {
        public int EntityId { get; set; }
        public bool NoAutoEntityId { get; set; }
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
        [LDisplay("RequestDate")] public virtual DateTime? RequestDate { get; set; }
        public virtual string EducationCode { get; set; }
        public virtual EducationDefinitionDTO Education { get; set; }
        /// <summary>
        /// Same text as Description, so it follows the same empty-string rule.
        /// </summary>
        public virtual string DisplayName
        {
            get
            {
                return Description;
            }
        }

        [LCustomStringLength(50, 100)]
        [LDisplay("EducationName")]
        public string Name { get; set; }

        [LCustomStringLength(500, 1000)]
        [LDisplay("Description")]

        public virtual string EducationDescription { get; set; }
        [LCustomStringLength(400, 500)]
        [LDisplay("RequestReason")]

        public virtual string RequestReason { get; set; }

        /// <summary>
        /// Shares the RequestReason key with RequestReason itself.
        /// </summary>
        [LCustomStringLength(400, 500)]
        [LDisplay("RequestReason")]

        public virtual string NewRequestReason { get; set; }

        /// <summary>
        /// PlanRequestBegin and PlanRequestEnd carry LRequired, unlike NewPlanRequestBegin and
        /// NewPlanRequestEnd.
        /// </summary>
        [LDisplay("BeginDate")]
        [LRequired]
        public virtual DateTime? PlanRequestBegin { get; set; }

        [LDisplay("EndDate")]
        [LRequired]
        public virtual DateTime? PlanRequestEnd { get; set; }

        public virtual DateTime? NewPlanRequestBegin { get; set; }

        public virtual DateTime? NewPlanRequestEnd { get; set; }

        /// <summary>
        /// DemandantEmployeeId and RequestEmployeeId each sit beside their loaded
        /// EmployeeSummaryDTO.
        /// </summary>
        public virtual Int32? DemandantEmployeeId { get; set; }

        public virtual EmployeeSummaryDTO DemandantEmployee { get; set; }

        public virtual Int32? RequestEmployeeId { get; set; }

        public virtual EmployeeSummaryDTO RequestEmployee { get; set; }

        public virtual string SectionConfirmation { get; set; }
        public virtual string SectionRejectionReason { get; set; }
        public virtual EmployeeSummaryDTO ConfirmationEmployee { get; set; }
        public virtual Int32? SectionConfirmationId { get; set; }
        public virtual Int32? HrConfirmation { get; set; }
        public virtual string HrConfirmationReason { get; set; }

        /// <summary>
        /// Status text shown under RequestStatus, kept apart from the numeric HrConfirmation.
        /// </summary>
        [LDisplay("RequestStatus")]
        public virtual string HrConfirmationDisplay { get; set; }
        [LDisplay("NotJoinReason")]
        public virtual string NotJoinReason { get; set; }
    }
}
