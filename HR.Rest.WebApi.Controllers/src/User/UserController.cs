/*
 * Exposes user account endpoints under api/v1/user: password changes, the forgot-password flow,
 * logout and a session check. Password changes and token checks are forwarded to SsoWebApiManager.
 * The non-mobile password routes first pass each value through Encryption.GetAes, while the _mobil
 * routes forward passwords as received. Logout and the password change act on AuthInfo.LoginInfo,
 * the caller's cached session, so a successful change also updates the password stored there.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using HR.Rest.Core.Security.OAuth;
using HR.Rest.Core.Security.SSO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.Types;
using Dorlevel.HR.Business.User;
using Dorlevel.HR.DTO.User;
using System;
using System.Net;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.Lib;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.HR.Business.Interfaces.SystemSetting;
using Dorlevel.HR.Lib.Constants;
using ObreVio.Objects.UI;
using HR.Rest.Core.Models.Common;

namespace HR.Rest.WebApi.Controllers.v1.User
{
    [RoutePrefix("api/v1/user")]
    public class UserController : BaseApiController
    {
        private UserBusiness _business;

        public UserController()
        {
            // A new UserBusiness is made per controller instance, and only SendForgotPasswordEmail
            // uses it.
            _business = new UserBusiness();
        }

        [Route("change_user_password")]
        [HttpPost]
        [SkipReadOnlyAuthorize]
        [ResponseType(typeof(ChangePasswordResponse))]
        public IHttpActionResult ChangeUserPassword(string oldPassword, string newPassword)
        {
            // Both passwords go through Encryption.GetAes before reaching SSO, and the converted
            // form is what gets cached.
            string oldPass = Encryption.GetAes(oldPassword);
            string newPass = Encryption.GetAes(newPassword);
            ChangePasswordResponse resultData = SsoWebApiManager.ChangeUserPassword(AuthInfo.LoginInfo, oldPass, newPass);
            // On success the cached password is updated, so later OAuthCache CheckLogin or LogIn
            // calls on this cached LoginInfo use the new one. On failure the response is still
            // 200, carrying SSO's result code.
            if (resultData.ResultCode == Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.Successful)
            {
                AuthInfo.LoginInfo.Password = newPass;
            }
            return Ok(resultData);
        }

        /// <summary>
        /// Tablet'e mahsustur. Tablette şifreler AES 256 bit şifrelemeyle geldiği için random IV key kullanılarak encrypt edilmiyor. Bu hali ile encrypt edilmesi Tablet'in geliştirilmesi gerekiyor.
        /// </summary>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        [Route("change_user_password_mobil")]
        [HttpPost]
        [SkipReadOnlyAuthorize]
        [ResponseType(typeof(ChangePasswordResponse))]
        public IHttpActionResult ChangeUserPasswordForMobil(string oldPassword, string newPassword)
        {
            // Passwords are forwarded and cached exactly as received, with no Encryption.GetAes
            // step.
            ChangePasswordResponse resultData = SsoWebApiManager.ChangeUserPassword(AuthInfo.LoginInfo, oldPassword, newPassword);
            if (resultData.ResultCode == ResultCodes.Successful)
            {
                AuthInfo.LoginInfo.Password = newPassword;
            }
            return Ok(resultData);
        }

        [Route("change_initial_user_password")]
        [HttpPost]
        [SkipReadOnlyAuthorize]
        [ResponseType(typeof(ChangePasswordResponse))]
        public IHttpActionResult ChangeInitialUserPassword(string ssoUserId, string ssoUsername, string oldPassword, string newPassword)
        {
            // The caller's session is not used here. The user is named by SSO id and user name
            // after Encryption.GetAes, and Convert.ToInt32 throws when the id text is not an
            // integer.
            var ssoentityid = Encryption.GetAes(ssoUserId);
            var ssousername = Encryption.GetAes(ssoUsername);
            var oldPass = Encryption.GetAes(oldPassword);
            var newPass = Encryption.GetAes(newPassword);
            var resultData = SsoWebApiManager.ChangeInitialUserPassword(Convert.ToInt32(ssoentityid), ssousername, oldPass, newPass);

            return Ok(resultData);
        }

        /// <summary>
        /// Tablete mahsus, AES 256 bit şifrelemesi yapılıyor.
        /// </summary>
        /// <param name="ssoUserId"></param>
        /// <param name="ssoUsername"></param>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        [Route("change_initial_user_password_mobil")]
        [HttpPost]
        [SkipReadOnlyAuthorize]
        [ResponseType(typeof(ChangePasswordResponse))]
        public IHttpActionResult ChangeInitialUserPasswordForMobil(string ssoUserId, string ssoUsername, string oldPassword, string newPassword)
        {
            var ssoentityid = Encryption.GetAes(ssoUserId);
            var ssousername = Encryption.GetAes(ssoUsername);
            // Only the SSO id and user name go through Encryption.GetAes; the passwords are
            // forwarded as received.
            var oldPass = oldPassword;
            var newPass = newPassword;

            var resultData = SsoWebApiManager.ChangeInitialUserPassword(Convert.ToInt32(ssoentityid), ssousername, oldPass, newPass);

            return Ok(resultData);
        }

        [Route("send_forgot_password_email")]
        [HttpPost]
        [SkipReadOnlyAuthorize]
        public IHttpActionResult SendForgotPasswordEmail(ForgotPasswordDTO forgotPasswordDto)
        {
            // The response is always 200 with no body unless the business call throws.
            _business.SendForgotPasswordEmail(forgotPasswordDto.EmailAddress);

            return StatusCode(HttpStatusCode.OK);
        }

        [Route("validate_forgot_password_token")]
        [HttpPost]
        [SkipReadOnlyAuthorize]
        [ResponseType(typeof(BaseResponse))]
        public IHttpActionResult ValidateForgotPasswordToken([FromBody] string token)
        {
            // The token is read from the raw request body rather than from a query parameter.
            var resultData = SsoWebApiManager.ValidateForgotPasswordToken(token);
            return Ok(resultData);
        }

        [Route("change_password_with_token")]
        [HttpPost]
        [SkipReadOnlyAuthorize]
        [ResponseType(typeof(BaseResponse))]
        public IHttpActionResult ChangePasswordWithToken(ChangePasswordWithTokenDTO changePasswordWithTokenDto)
        {
            var resultData = SsoWebApiManager.ChangePasswordWithToken(changePasswordWithTokenDto);
            return Ok(resultData);
        }

        [Route("logout")]
        [HttpPost]
        [SkipReadOnlyAuthorize]
        public IHttpActionResult Logout()
        {
            try
            {
                // Ends the caller's cached session. An UnauthorizedAccessException, from resolving
                // the session or from LogOff, is traced as info and returned as 401.
                OAuthCache.Instance.LogOff(AuthInfo.LoginInfo);
                return Ok();
            }
            catch (UnauthorizedAccessException ex)
            {
                NSingleton<NTrace>.Instance().Info("Logout: " + ex.Message);
                return Unauthorized();
            }
        }

        [Route("check_login")]
        [HttpGet]
        [ResponseType(typeof(AuthResult))]
        public IHttpActionResult CheckLogin()
        {
            try
            {
                // Asks SsoApiAuthentication directly about the cached LoginInfo, bypassing
                // OAuthCache. An UnauthorizedAccessException maps to 401, as in Logout.
                var result = new SsoApiAuthentication().CheckLogIn(AuthInfo.LoginInfo);
                return Ok(result);
            }
            catch (UnauthorizedAccessException ex)
            {
                NSingleton<NTrace>.Instance().Info("CheckLogin: " + ex.Message);
                return Unauthorized();
            }
        }
    }
}
