namespace Dorlevel.HR.DTO.Enums
{
    /// <summary>The payroll integration in use; NEW offers absence migration, rollback and organisation integration.</summary>
    public enum PayrollModeEnum
    {
        OLD,
        NEW
    }
}
