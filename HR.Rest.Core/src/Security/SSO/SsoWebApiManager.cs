/*
 * Offers a static facade over SsoWebApiProxy for login, licence, settings and password calls to
 * the SSO service. The static constructor runs before any member is used: it sets the proxy
 * endpoint from the "SsoServiceAddr" configuration key, checks reachability with Ping, and fixes
 * the app id used for licence lookups. Most methods just build a request object from their
 * arguments and forward it. A few combine calls or post-process results: VerifyUser asks for a
 * domain-user count first, and GetSsoLoginTimeOut parses JSON settings with a fallback value.
 */
using HR.Rest.Core.Security.OAuth;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Settings;
using Dorlevel.HR.DTO.User;
using Dorlevel.HR.Entity.Common;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Resource;
using Newtonsoft.Json;
using ObreVio.Objects.UI;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using SsoContractsLoginType = Dorlevel.Framework.SsoService.SsoContracts.Enums.LoginType;

namespace HR.Rest.Core.Security.SSO
{
    public sealed class SsoWebApiManager
    {
        /// <summary>
        /// Written only by the static constructor; read by the single-argument licence-value
        /// overload.
        /// </summary>
        private static int _appId;

        /// <summary>
        /// If Ping fails, this throws; the runtime then reports a TypeInitializationException on
        /// this and every later access to the type, so the manager stays unusable for the life of
        /// the process.
        /// </summary>
        static SsoWebApiManager()
        {
            // The endpoint must be set before Ping, since Ping is the first service call made.
            SsoWebApiProxy.EndPointAddress = NWcfServiceUtils.GetEndpointAddress("SsoServiceAddr");

            if (Ping() == false)
                throw new Exception("CouldNotConnectToSsoService");

            // Same values as the GetLicenseForWeb note: 22 when ProductConf.IsDorlevel, otherwise
            // 20. Used as the package id by GetLogoLicenseValue(int).
            _appId = ProductConf.IsDorlevel ? 22 : 20;
        }

        /// <summary>
        /// True only for ResultCodes.Success; any other code gives false, while exceptions from the
        /// client propagate.
        /// </summary>
        public static bool Ping()
        {
            return SsoWebApiProxy.Ping().ResultCode == ResultCodes.Success;
        }

        public static AddLoginResponse AddLogin(LoginDTO addLoginDto)
        {
            return SsoWebApiProxy.AddLogin(addLoginDto);
        }

        public static AddLoginResponse FindPreLoginInfo(LoginDTO addLoginDTO)
        {
            // Unlike AddLogin, which forwards the DTO directly, this wraps it in an
            // AddLoginRequest.
            var request = new AddLoginRequest
            {
                AddLoginDTO = addLoginDTO
            };

            return SsoWebApiProxy.FindPreLoginInfo(request);
        }

        public static CheckLoginResponse CheckLogin(string uId, string sessionName)
        {
            var request = new CheckLoginRequest()
            {
                UId = uId,
                RemoteSessionName = sessionName
            };

            return SsoWebApiProxy.CheckLogin(request);
        }

        /// <summary>
        /// Forwards the user id, pid and app id unchanged in a RemoveLoginRequest.
        /// </summary>
        public static RemoveLoginResponse RemoveLogin(string uId, int pid, int appId)
        {
            var request = new RemoveLoginRequest()
            {
                UId = uId,
                Pid = pid,
                AppId = appId
            };

            return SsoWebApiProxy.RemoveLogin(request);
        }

        public static AddLoginResponse AuthenticateUser(LoginDTO addLoginDTO)
        {
            return SsoWebApiProxy.AuthenticateUser(addLoginDTO);
        }

        /// <summary>
        /// appId HrLocal için 20, HrDorlevel için 22
        /// </summary>
        public static GetLicenseResponse GetLicenseForWeb(int appId)
        {
            return SsoWebApiProxy.GetLicenseForWeb(appId);
        }

        public static GetLicensesResponse GetLicense(string package)
        {
            return SsoWebApiProxy.GetLicense(package);
        }

        public static AddLoginResponse LoginWithExistingLogin(LoginDTO addLoginDto)
        {
            return SsoWebApiProxy.LoginWithExistingLogin(addLoginDto);
        }

        public static ServiceSettings GetServiceSettings()
        {
            return SsoWebApiProxy.GetServiceSettings();
        }

        public static GetAllAppSettingsResponse GetAllAppSettings()
        {
            return SsoWebApiProxy.GetAllAppSettings();
        }

        /// <summary>
        /// Giriş timeOutu bulunur. inaktif olarak kalma süresi
        /// </summary>
        public static int GetSsoLoginTimeOut()
        {
            // Any failure ends in the catch below: an Error result code is turned into an
            // exception, and so is an empty settings list (null from FirstOrDefault), non-object
            // JSON, or a missing LoginTimeout key.
            try
            {
                var result = SsoWebApiProxy.GetAllAppSettings();

                if (result.ResultCode == ResultCodes.Error)
                    throw new Exception(result.ResultMessage);

                // Reads only the first app's settings, a JSON string such as {"LoginTimeout":30},
                // from which 30 is returned.
                var sppSettings = result.SsoAppSettingsDtos.FirstOrDefault().Settings;

                var reader = new JsonTextReader(new System.IO.StringReader(sppSettings));
                var jObject = new JsonSerializer().Deserialize(reader) as JObject;
                return jObject["LoginTimeout"].ToObject<int>();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers always get an int.
                ex.LogExceptionToElmah();
                return 20; //her ihtimale karşı default olarak 20 geri dönülür
            }
        }

        public static Dorlevel.Framework.SsoService.SsoContracts.Response.BaseResponse ChangePasswordWithToken(ChangePasswordWithTokenDTO changePasswordWithTokenDto)
        {
            var request = new Dorlevel.Framework.SsoService.SsoContracts.Request.ChangePasswordWithTokenRequest()
            {
                NewPassword = changePasswordWithTokenDto.NewPassword,
                Token = changePasswordWithTokenDto.Token,
            };
            return SsoWebApiProxy.ChangePasswordWithToken(request);
        }

        public static ChangePasswordResponse ChangeUserPassword(LoginInfo loginInfo, string oldPassword, string newPassword)
        {
            // Takes the SSO user id and user name from the login, with the caller-supplied old and
            // new passwords.
            var request = new ChangeUserPasswordRequest
            {
                UserId = loginInfo.SsoUserId,
                Password = oldPassword,
                NewPassword = newPassword,
                Username = loginInfo.UserName
            };

            return SsoWebApiProxy.ChangeUserPassword(request);
        }

        public static ChangePasswordResponse ChangeInitialUserPassword(int ssoUserId, string ssoUsername,
            string oldPassword, string newPassword)
        {
            // Builds the same request as ChangeUserPassword from explicit values instead of a
            // LoginInfo.
            var request = new ChangeUserPasswordRequest
            {
                UserId = ssoUserId,
                Password = oldPassword,
                NewPassword = newPassword,
                Username = ssoUsername
            };

            return SsoWebApiProxy.ChangeUserPassword(request);
        }

        public static VerifyUserResponse VerifyUser(LoginInfo loginInfo)
        {
            var request = new VerifyUserRequest()
            {
                Username = loginInfo.UserName,
                Password = loginInfo.Password
            };

            // Costs an extra service round trip before verification; a count above zero selects
            // domain login, otherwise normal login.
            var domainUserExists = DomainUserExists(loginInfo.UserName);

            if (domainUserExists)
                request.LoginType = SsoContractsLoginType.Domain;
            else
                request.LoginType = SsoContractsLoginType.Normal;

            var result = SsoWebApiProxy.VerifyUser(request);

            return result;
        }

        /// <summary>
        /// Domain kullanıcısı var mı ona bakılır
        /// </summary>
        public static bool DomainUserExists(string domainUserName)
        {
            var count = SsoWebApiProxy.CheckDomainUser(domainUserName);
            // A count of zero or less means no domain user.
            return count > 0;
        }

        public static BaseResponse ValidateForgotPasswordToken(string token)
        {
            return SsoWebApiProxy.ValidateForgotPasswordToken(token);
        }

        public static GetLoginsResponse GetLogins()
        {
            return SsoWebApiProxy.GetLogins();
        }

        public static GetLogoLicenseValueResponse GetLogoLicenseValue(GetLogoLicenseValueRequest request)
        {
            return SsoWebApiProxy.GetLogoLicenseValue(request);
        }

        /// <summary>
        /// Gerekli bilgiler ve parametreler set edilerek SsoService'te yazdıgımız GetLogoLicenseValue fonksiyonunu çalıştırır
        /// </summary>
        public static GetLogoLicenseValueResponse GetLogoLicenseValue(int code, int packageId)
        {
            // Wraps the code and package id into a request and calls the request overload.
            return GetLogoLicenseValue(new GetLogoLicenseValueRequest
            {
                Code = code,
                PackageId = packageId,
            });
        }

        public static GetLogoLicenseValueResponse GetLogoLicenseValue(int code)
        {
            // Uses the app id chosen in the static constructor as the package id.
            return GetLogoLicenseValue(code, _appId);
        }

        public static BaseResponse CheckModuleExist(int packageId, int moduleId)
        {
            return SsoWebApiProxy.CheckModuleExist(packageId, moduleId);
        }

        public static int CheckDomainUser(string domainUserName)
        {
            // Returns the raw count; DomainUserExists reduces it to a bool.
            return SsoWebApiProxy.CheckDomainUser(domainUserName);
        }
    }
}
