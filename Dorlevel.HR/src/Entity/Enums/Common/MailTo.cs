namespace Dorlevel.HR.Entity.Enums.Common
{
    /// <summary>Who an absence mail goes to.</summary>
    public enum MailTo
    {
        Employee,
        EmployeeSupervisor
    }
}
