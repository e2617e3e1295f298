namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The values are not consecutive. 3 and 9 are unused and OrgItem is 8, so new members need
    /// explicit numbers.
    /// </summary>
    public enum ApprovalRoleEnum
    {
        // No role: an approval step without a substitute role.
        None = 0,
        UpperSupervisor = 1,
        Supervisor = 2,
        HRAdmin = 4,
        OrgItem = 8,
        Himself = 5,
        SecondSupervisor = 6,
        PayrollAdmin = 7,
        ThirdUpperSupervisor = 10,
    }
}
