/*
 * Defines the data-contract response messages of the SSO service. Every response derives from
 * BaseResponse, so each one carries a ResultCode and a ResultMessage. Subclasses add a single
 * payload, such as a login, a user, settings, or licence summaries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Settings;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    /// <summary>
    /// KnownType lets DataContractSerializer accept these four subclasses where BaseResponse is the
    /// declared type, such as operations declared to return BaseResponse. Other subclasses are not
    /// listed here.
    /// </summary>
    [DataContract]
    [KnownType(typeof(AddLoginResponse))]
    [KnownType(typeof(CheckLoginResponse))]
    [KnownType(typeof(RemoveLoginResponse))]
    [KnownType(typeof(ChangePasswordResponse))]
    public class BaseResponse
    {
        /// <summary>
        /// The outcome is a ResultCodes value; ResultMessage beside it is free text.
        /// </summary>
        [DataMember] public ResultCodes ResultCode { get; set; }
        [DataMember] public string ResultMessage { get; set; }
    }

    [DataContract]
    public class AddLoginResponse : BaseResponse
    {
        [DataMember] public LoginDTO Login { get; set; }
    }

    [DataContract]
    public class CheckLoginResponse : BaseResponse
    {
        [DataMember] public LoginDTO Login { get; set; }
    }

    /// <summary>
    /// RemoveLoginResponse and ChangePasswordResponse add no members, so they carry only the base
    /// result fields.
    /// </summary>
    [DataContract]
    public class RemoveLoginResponse : BaseResponse
    {
    }

    [DataContract]
    public class ChangePasswordResponse : BaseResponse
    {
    }

    [DataContract]
    public class VerifyUserResponse : BaseResponse
    {
        [DataMember] public SsoUserDTO SsoUserDTO { get; set; }
    }

    [DataContract]
    public class GetSsoUserResponse : BaseResponse
    {
        [DataMember] public SsoUserDTO SsoUserDTO { get; set; }
    }

    [DataContract]
    public class GetLoginsResponse : BaseResponse
    {
        /// <summary>
        /// Nothing here initializes the list properties, so they stay null unless the service sets
        /// them.
        /// </summary>
        [DataMember] public List<LoginDTO> Logins { get; set; }
    }

    [DataContract]
    public class GetAppSettingsResponse : BaseResponse
    {
        [DataMember] public SsoAppSettingsDTO AppSettingsDTO { get; set; }
    }

    [DataContract]
    public class GetAllAppSettingsResponse : BaseResponse
    {
        [DataMember] public List<SsoAppSettingsDTO> SsoAppSettingsDtos { get; set; }
    }

    [DataContract]
    public class GetServiceConfigurationResponse : BaseResponse
    {
        [DataMember] public ServiceSettings ServiceSettings { get; set; }
    }

    /// <summary>Whether the application is licensed for the web (the result code).</summary>
    [DataContract]
    public class GetLicenseResponse : BaseResponse
    {
    }

    [DataContract]
    public class GetLicensesResponse : BaseResponse
    {
        [DataMember] public List<LicenseSummaryDTO> LicenseSummaries { get; set; }
    }

    /// <summary>Value of one licence code ("1" = licensed).</summary>
    [DataContract]
    public class GetLogoLicenseValueResponse : BaseResponse
    {
        /// <summary>
        /// Value is a string, not a bool, so callers compare the text itself.
        /// </summary>
        [DataMember] public string Value { get; set; }
    }
}
