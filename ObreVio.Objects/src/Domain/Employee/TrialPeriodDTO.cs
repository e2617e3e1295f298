/*
 * A trial period of an employee, passed through approval as an IApprovalProcessObject; unlike the
 * computed ones on the education requests, its ProcessDescription and step status are plain
 * settable strings.
 */
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.Employee
{
    [Serializable]
    public class TrialPeriodDTO : IApprovalProcessObject
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeNameSurname { get; set; }
        public TrialPeriodTypeEnum TrialPeriodType { get; set; }
        public string ApprovalProcessStepStatus { get; set; }
        public DateTime? InsertDate { get; set; }
        public string ProcessDescription { get; set; }
    }
}
