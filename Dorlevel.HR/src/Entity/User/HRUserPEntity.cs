namespace Dorlevel.HR.Entity.User
{
    public class HRUserPEntity
    {
        public string UserId { get; set; }
        public string Company { get; set; }
        public string EmployeeId { get; set; }
    }
}
