using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.B2E
{
    /// <summary>The filter of the team's absence list: the manager and how many levels below them can be chosen.</summary>
    public class MyTeamAbsenteesFilterDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int MaxLevel { get; set; }
        public int Level { get; set; }
    }
}
