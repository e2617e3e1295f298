/*
 * Declares the WCF service contract for single sign-on: logins, users, passwords, application
 * settings and licences. Most operations return BaseResponse or a subclass that adds one payload,
 * so callers read ResultCode and ResultMessage before using the payload.
 */
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;

namespace Dorlevel.Framework.SsoService.SsoContracts.Interfaces
{
    /// <summary>The sign-in (SSO) service: logins, users, application settings and licences.</summary>
    [ServiceContract(Namespace = "http://www.dorlevel.com.tr/SsoService/")]
    public interface ISsoServiceImpl
    {
        [OperationContract] BaseResponse Ping();
        [OperationContract] GetServiceConfigurationResponse GetServiceConfiguration();
        [OperationContract] GetAppSettingsResponse GetAppSettings(GetAppSettingsRequest request);
        [OperationContract] GetAllAppSettingsResponse GetAllAppSettings();
        [OperationContract] BaseResponse SaveAppSettings(SaveAppSettingsRequest request);
        /// <summary>
        /// AddLogin, FindPreLoginInfo, AuthenticateUser and LoginWithExistingLogin all take an
        /// AddLoginRequest, which wraps a LoginDTO, and all return an AddLoginResponse carrying a
        /// LoginDTO.
        /// </summary>
        [OperationContract] AddLoginResponse AddLogin(AddLoginRequest request);
        [OperationContract] CheckLoginResponse CheckLogin(CheckLoginRequest request);
        /// <summary>
        /// Shares CheckLoginResponse with CheckLogin but takes an application id and Pid instead of
        /// a remote session name.
        /// </summary>
        [OperationContract] CheckLoginResponse CheckLoginToProgram(CheckLoginToProgramRequest request);
        [OperationContract] RemoveLoginResponse RemoveLogin(RemoveLoginRequest request);
        [OperationContract] AddLoginResponse FindPreLoginInfo(AddLoginRequest request);
        [OperationContract] AddLoginResponse AuthenticateUser(AddLoginRequest request);
        [OperationContract] AddLoginResponse LoginWithExistingLogin(AddLoginRequest request);
        [OperationContract] GetLoginsResponse GetLogins();
        [OperationContract] GetSsoUserResponse GetSsoUser(GetSsoUserRequest request);
        [OperationContract] VerifyUserResponse VerifyUser(VerifyUserRequest request);
        /// <summary>
        /// Takes a raw string and returns a bare int instead of a response object, so no
        /// ResultMessage comes back with the answer.
        /// </summary>
        [OperationContract] int CheckDomainUser(string domainUserName);
        /// <summary>
        /// Besides the request it takes an untyped object array, so every element must be of a type
        /// the data contract serializer knows.
        /// </summary>
        [OperationContract] ChangePasswordResponse ChangeUserPassword(ChangeUserPasswordRequest request, object[] authParams);
        [OperationContract] BaseResponse ChangePasswordWithToken(ChangePasswordWithTokenRequest request);
        [OperationContract] BaseResponse ValidateForgotPasswordToken(string token);
        /// <summary>A one-time forgot-password token issued for the user (HR's forgot password mail).</summary>
        [OperationContract] BaseResponse AddForgotPasswordToken(string token, int userId);
        [OperationContract] GetLicenseResponse GetLicenseForWeb(int appId);
        [OperationContract] GetLicensesResponse GetLicences(string package);
        [OperationContract] GetLogoLicenseValueResponse GetLogoLicenseValue(GetLogoLicenseValueRequest request);
        [OperationContract] BaseResponse CheckModuleExist(int appId, int moduleId);
    }
}
