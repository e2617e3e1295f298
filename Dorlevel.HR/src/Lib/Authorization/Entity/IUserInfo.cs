namespace Dorlevel.HR.Lib.Authorization.Entity
{
    /// <summary>The signed-in user that LogonDetail.UserInfo holds and HrAuthorizer loads rights for.</summary>
    public interface IUserInfo
    {
        int UserId { get; set; }
        string Company { get; set; }
        int? EmployeeId { get; set; }
    }
}
