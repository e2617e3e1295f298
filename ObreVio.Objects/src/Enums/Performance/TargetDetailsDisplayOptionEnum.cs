using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    /// <summary>
    /// Values start at 1, so 0 matches no member.
    /// </summary>
    public enum TargetDetailsDisplayOptionEnum
    {
        ToSupervisorAndEmployee = 1, ToAll = 2,
        // Options the web UI's performance pages name.
        ROW = 3,
        Ratio100 = 4
    }
}
