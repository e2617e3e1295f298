namespace Dorlevel.HR.Entity.User
{
    public class HRUserBaseEntity
    {
        public string SsoUserId { get; set; }
        public string EmployeeId { get; set; }
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string IsAdmin { get; set; }
        public string Company { get; set; }
        public string HrAdmin { get; set; }
    }
}
