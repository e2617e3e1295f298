namespace ObreVio.Objects.Enums.Performance
{
    /// <summary>
    /// Values start at 1, so 0 matches no member.
    /// </summary>
    public enum PerformanceRoleEnum
    {
        Myself = 1, MyTeam = 2, MyCollegues = 3,
        // Names the web UI uses.
        Employee = Myself,
        Team = MyTeam,
        Colleagues = MyCollegues
    }
}
