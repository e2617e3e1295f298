/*
 * Forwards calls to the SSO service client one to one. Each method calls
 * SsoWebApiClient.Instance() and returns its result unchanged, with no error handling, so
 * exceptions and failure codes reach the caller. EndPointAddress is set by SsoWebApiManager's
 * static constructor before that class makes its first call. This file does not read it.
 */
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.SsoService.SsoContracts.Settings;

namespace HR.Rest.Core.Security.SSO
{
    public class SsoWebApiProxy
    {
        /// <summary>
        /// ClientBase adresini set eder
        /// </summary>
        public static string EndPointAddress { get; set; }

        /// <summary>
        /// Its ResultCode is what SsoWebApiManager.Ping compares against Success.
        /// </summary>
        public static BaseResponse Ping()
        {
            var result = SsoWebApiClient.Instance().Ping();
            return result;
        }

        public static AddLoginResponse AddLogin(LoginDTO addLoginDto)
        {
            var result = SsoWebApiClient.Instance().AddLogin(addLoginDto);
            return result;
        }

        public static ServiceSettings GetServiceSettings()
        {
            var result = SsoWebApiClient.Instance().GetServiceSettings();
            return result;
        }

        public static GetAllAppSettingsResponse GetAllAppSettings()
        {
            var result = SsoWebApiClient.Instance().GetAllAppSettings();
            return result;
        }

        /// <summary>
        /// Expects the request wrapper that SsoWebApiManager.FindPreLoginInfo builds around the
        /// DTO.
        /// </summary>
        public static AddLoginResponse FindPreLoginInfo(AddLoginRequest request)
        {
            var result = SsoWebApiClient.Instance().FindPreLoginInfo(request);
            return result;
        }

        public static CheckLoginResponse CheckLogin(CheckLoginRequest request)
        {
            var result = SsoWebApiClient.Instance().CheckLogin(request);
            return result;
        }

        /// <summary>
        /// Kullanıcı çıkış yaptığında Login.IsActive = false yapılır.
        /// </summary>
        public static RemoveLoginResponse RemoveLogin(RemoveLoginRequest request)
        {
            // The request carries the user id, pid and app id filled in by
            // SsoWebApiManager.RemoveLogin.
            var result = SsoWebApiClient.Instance().RemoveLogin(request);
            return result;
        }

        public static AddLoginResponse AuthenticateUser(LoginDTO addLoginDTO)
        {
            var result = SsoWebApiClient.Instance().AuthenticateUser(addLoginDTO);
            return result;
        }

        /// <summary>
        /// appId HrLocal için 20, HrDorlevel için 22
        /// </summary>
        public static GetLicenseResponse GetLicenseForWeb(int appId)
        {
            var result = SsoWebApiClient.Instance().GetLicenseForWeb(appId);
            return result;
        }

        /// <summary>
        /// package parametresi, login verilerinden gelen package'dir.
        /// </summary>
        public static GetLicensesResponse GetLicense(string package)
        {
            var result = SsoWebApiClient.Instance().GetLicense(package);
            return result;
        }

        public static AddLoginResponse LoginWithExistingLogin(LoginDTO addLoginDto)
        {
            var result = SsoWebApiClient.Instance().LoginWithExistingLogin(addLoginDto);
            return result;
        }

        /// <summary>
        /// Serves both the normal and the initial password change in SsoWebApiManager; only the
        /// request values differ.
        /// </summary>
        public static ChangePasswordResponse ChangeUserPassword(ChangeUserPasswordRequest request)
        {
            var result = SsoWebApiClient.Instance().ChangeUserPassword(request);
            return result;
        }

        public static VerifyUserResponse VerifyUser(VerifyUserRequest request)
        {

            // The request's LoginType has already been chosen by SsoWebApiManager.VerifyUser.
            var result = SsoWebApiClient.Instance().VerifyUser(request);
            return result;

        }

        public static BaseResponse ValidateForgotPasswordToken(string token)
        {
            var result = SsoWebApiClient.Instance().ValidateForgotPasswordToken(token);
            return result;
        }

        public static BaseResponse ChangePasswordWithToken(ChangePasswordWithTokenRequest request)
        {
            var result = SsoWebApiClient.Instance().ChangePasswordWithToken(request);
            return result;
        }

        public static GetLoginsResponse GetLogins()
        {
            var result = SsoWebApiClient.Instance().GetLogins();
            return result;
        }

        /// <summary>
        /// The end point of the manager's overload chain from code alone, through code and package
        /// id, down to this request form.
        /// </summary>
        public static GetLogoLicenseValueResponse GetLogoLicenseValue(GetLogoLicenseValueRequest request)
        {
            var result = SsoWebApiClient.Instance().GetLogoLicenseValue(request);
            return result;
        }

        public static BaseResponse CheckModuleExist(int packageId, int moduleId)
        {
            var result = SsoWebApiClient.Instance().CheckModuleExist(packageId, moduleId);
            return result;
        }

        public static int CheckDomainUser(string domainUserName)
        {
            // Returns a count, not a bool; callers decide how to interpret it.
            var result = SsoWebApiClient.Instance().CheckDomainUser(domainUserName);
            return result;
        }

    }
}
