// Answers of the HR REST API's user and SSO endpoints that the B2E web UI reads (same shape as the API's).
using ObreVio.Objects.Enums;

namespace ObreVio.Services.Client.SsoServiceResponse
{
    public class BaseResponse
    {
        public ResultCodes ResultCode { get; set; }
        public string ResultMessage { get; set; }
    }

    public class ChangePasswordResponse : BaseResponse
    {
    }

    /// <summary>The login check's answer: success, error and the login it found.</summary>
    public class AuthResult
    {
        public bool IsSuccessful { get; set; }
        public int ErrorCode { get; set; }
        public int CustomCode { get; set; }
        public string ErrorDesc { get; set; }
        public AuthInfo AuthInfo { get; set; }
    }

    public class AuthInfo
    {
        public LoginInfo LoginInfo { get; set; }
    }

    public class LoginInfo
    {
        public string UserName { get; set; }
        public string UId { get; set; }
        public int CompanyId { get; set; }
        public int EmployeeId { get; set; }
        public int SsoUserId { get; set; }
    }
}
