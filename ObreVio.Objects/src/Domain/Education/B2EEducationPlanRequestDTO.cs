/*
 * A request by one employee to join an education plan, passed through approval as an
 * IApprovalProcessObject, whose ProcessDescription text is built from the linked plan and
 * translated resource words.
 */
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class B2EEducationPlanRequestDTO : IApprovalProcessObject
    {
        public virtual int Id { get; set; }
        public virtual int EmployeeCode { get; set; }
        public virtual string EducationPlanCode { get; set; }
        public virtual int Situation { get; set; }
        public virtual string Description { get; set; }
        public virtual string HrDescription { get; set; }
        public virtual EducationPlanDTO EducationPlan { get; set; }
        public virtual EmployeeLookUpDTO Employee { get; set; }
        /// <summary>
        /// Without a loaded EducationPlan it returns only the translated
        /// EducationPlanParticipationRequest text. Otherwise it writes Definition plus
        /// ThisEducation, the begin date, a dash, the end date, DateRange, then Participation and
        /// HasBeenRequested joined by a space. A missing date becomes an empty string, so a plan
        /// with only a begin date still shows the dash with nothing after it. Dates come from
        /// ToShortDateString and so follow the current culture.
        /// </summary>
        public string ProcessDescription
        {
            get
            {
                if (EducationPlan == null)
                {
                    return LLanguageResource.Translate("EducationPlanParticipationRequest");
                }
                return string.Format("{0} {1} - {2} {3} {4}", EducationPlan.Definition + LLanguageResource.Translate("ThisEducation"), EducationPlan.PlanBeginDate.HasValue ? EducationPlan.PlanBeginDate.Value.ToShortDateString() : string.Empty, EducationPlan.PlanEndDate.HasValue ? EducationPlan.PlanEndDate.Value.ToShortDateString() : string.Empty, LLanguageResource.Translate("DateRange"), LLanguageResource.Translate("Participation") + " " + LLanguageResource.Translate("HasBeenRequested"));

            }
        }
    }
}
