/*
 * Filter for the scheduler view: the chosen employee, the maximum level and the approval flag,
 * plus the levels, employees, positions and departments offered as choices.
 */
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace ObreVio.B2E.UI.Models
{
    public class SchedulerFilterModel
    {
        public int EmployeeId { get; set; }
        public int MaxLevel { get; set; }
        public bool HasApprovalDef { get; set; }

        public SelectList Levels { get; set; }
        public List<SelectListItem> Employees { get; set; }
        public List<SelectListItem> Positions { get; set; }
        public List<SelectListItem> Departments { get; set; }
    }
}
