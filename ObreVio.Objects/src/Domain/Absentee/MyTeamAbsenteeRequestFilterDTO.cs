/*
 * Filter input that holds an employee id, a maximum level and a SelectList of levels.
 */
using Microsoft.AspNetCore.Mvc.Rendering;

namespace ObreVio.Objects.Domain.Absentee
{
    public class MyTeamAbsenteeRequestFilterDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int MaxLevel { get; set; }

        public SelectList Levels { get; set; }
    }
}
