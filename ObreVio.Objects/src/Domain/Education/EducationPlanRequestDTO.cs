/*
 * Plain form of a plan participation request with the same fields as B2EEducationPlanRequestDTO,
 * but the employee is an EmployeeSummaryDTO and ProcessDescription is stored rather than built
 * from the plan.
 */
using ObreVio.Objects.Domain.Employee;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationPlanRequestDTO : IHRDTO
    {
        public int Id { get; set; }

        public int EmployeeCode { get; set; }

        public string EducationPlanCode { get; set; }

        public int Situation { get; set; }

        public string Description { get; set; }

        public string HrDescription { get; set; }

        public EducationPlanDTO EducationPlan { get; set; }
        public EmployeeSummaryDTO Employee { get; set; }
        public string ProcessDescription { get; set; }
    }
}
