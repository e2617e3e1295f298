using Dorlevel.HR.Lib.Authorization.Entity;

namespace Dorlevel.HR.Entity.User
{
    /// <summary>The signed-in HR user as the authorizer sees it.</summary>
    public class HRUserPEntity : IUserInfo
    {
        public int UserId { get; set; }
        public string Company { get; set; }
        public int? EmployeeId { get; set; }
    }
}
