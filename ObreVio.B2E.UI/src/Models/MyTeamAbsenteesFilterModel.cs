/*
 * Filter for the team absentees view: an employee, a maximum level and the level choices.
 */
using Microsoft.AspNetCore.Mvc.Rendering;

namespace ObreVio.B2E.UI.Models
{
    public class MyTeamAbsenteesFilterModel
    {
        public int EmployeeId { get; set; }
        public int MaxLevel { get; set; }
        public SelectList Levels { get; set; }
    }
}
