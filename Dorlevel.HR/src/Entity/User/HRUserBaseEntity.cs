namespace Dorlevel.HR.Entity.User
{
    /// <summary>An HR user of one company (Company "&lt;id&gt;RCNIK"), tied to an SSO user and an employee.</summary>
    public class HRUserBaseEntity
    {
        public int? SsoUserId { get; set; }
        public int? EmployeeId { get; set; }
        public string UserName { get; set; }
        public int UserId { get; set; }
        public Dorlevel.Framework.Entity.Common.YesNoEnum? IsAdmin { get; set; }
        public string Company { get; set; }
        public int? HrAdmin { get; set; }
    }
}
