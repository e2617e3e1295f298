/*
 * Defines the data-contract request messages passed to the SSO service operations. Only members
 * marked DataMember are serialized, and each class is a plain property bag with no validation of
 * its own.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetAppSettingsRequest
    {
        /// <summary>
        /// Both ids are nullable, so a request may leave either one unset and it travels as null.
        /// </summary>
        [DataMember] public int? AppId { get; set; }
        [DataMember] public int? SubAppId { get; set; }
    }

    [DataContract]
    public class SaveAppSettingsRequest
    {
        [DataMember] public SsoAppSettingsDTO AppSettingsDTO { get; set; }
    }

    [DataContract]
    public class GetSsoUserRequest
    {
        [DataMember] public int UserId { get; set; }
    }

    [DataContract]
    public class AddLoginRequest
    {
        [DataMember] public LoginDTO AddLoginDTO { get; set; }
    }

    [DataContract]
    public class CheckLoginRequest
    {
        [DataMember] public string UId { get; set; }
        [DataMember] public string RemoteSessionName { get; set; }
    }

    [DataContract]
    public class CheckLoginToProgramRequest
    {
        /// <summary>
        /// CheckLoginToProgramRequest and RemoveLoginRequest carry the same three fields: the
        /// login's UId plus an application id and a Pid.
        /// </summary>
        [DataMember] public string UId { get; set; }
        [DataMember] public int AppId { get; set; }
        [DataMember] public int Pid { get; set; }
    }

    [DataContract]
    public class RemoveLoginRequest
    {
        [DataMember] public string UId { get; set; }
        [DataMember] public int AppId { get; set; }
        [DataMember] public int Pid { get; set; }
    }

    [DataContract]
    public class ChangeUserPasswordRequest
    {
        /// <summary>
        /// Carries both the user id and the username, together with the current and the new
        /// password as plain strings. The request alone does not say which identifier the service
        /// uses.
        /// </summary>
        [DataMember] public int UserId { get; set; }
        [DataMember] public string Username { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string NewPassword { get; set; }
    }

    [DataContract]
    public class ChangePasswordWithTokenRequest
    {
        /// <summary>
        /// The token-based change needs no user id or old password, only the token and the new
        /// password.
        /// </summary>
        [DataMember] public string Token { get; set; }
        [DataMember] public string NewPassword { get; set; }
    }

    [DataContract]
    public class VerifyUserRequest
    {
        [DataMember] public string Username { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public LoginType LoginType { get; set; }
    }

    [DataContract]
    public class GetLogoLicenseValueRequest
    {
        [DataMember] public int Code { get; set; }
        [DataMember] public int PackageId { get; set; }
    }
}
