/*
 * Filter input naming an employee, a level and an include-lower-levels flag.
 */
namespace ObreVio.Objects.Domain.Organization
{
    public class MyTeamFilterDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int Level { get; set; }
        public bool IncludeLowerThanLevel { get; set; }
    }
}
