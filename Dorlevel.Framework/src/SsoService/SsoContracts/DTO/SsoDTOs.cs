/*
 * WCF data contracts exchanged with the SSO service. Each [DataMember] property is serialized
 * under its property name, so renaming one changes the message format that both sides must share.
 * SsoAppSettingsDTO carries an application's whole settings as one JSON string, the form
 * SsoClient.SaveAppSettings sends.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    /// <summary>One sign-in (login session) of a user to an application.</summary>
    [DataContract]
    public class LoginDTO
    {
        [DataMember] public string UId { get; set; }
        [DataMember] public int UserId { get; set; }
        [DataMember] public string Username { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public bool PasswordEncrypted { get; set; }
        [DataMember] public int AppId { get; set; }
        [DataMember] public int Pid { get; set; }
        [DataMember] public string UserSid { get; set; }
        [DataMember] public string ComputerName { get; set; }
        [DataMember] public string IpAddress { get; set; }
        [DataMember] public DateTime LoginDate { get; set; }
    }

    [DataContract]
    public class SsoUserDTO
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string UserSid { get; set; }
        [DataMember] public string DomainUserName { get; set; }
        [DataMember] public string Username { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string NameSurname { get; set; }
        [DataMember] public bool IsAdmin { get; set; }
        [DataMember] public bool LocalDataProcessed { get; set; }
        [DataMember] public bool IsEnabled { get; set; }
        [DataMember] public int? WFUserId { get; set; }
        [DataMember] public string Email { get; set; }
        [DataMember] public int UserType { get; set; }
        [DataMember] public string MobilePhone { get; set; }
    }

    /// <summary>The settings of one application (AppId/SubAppId), as JSON text.</summary>
    [DataContract]
    public class SsoAppSettingsDTO
    {
        /// <summary>
        /// Both ids are nullable, and SsoClient.GetAppSettings passes them through as given, so
        /// either can be sent as null.
        /// </summary>
        [DataMember] public int? AppId { get; set; }
        [DataMember] public int? SubAppId { get; set; }
        [DataMember] public string Settings { get; set; }
    }

    [DataContract]
    public class LicenseModuleDTO
    {
        [DataMember] public int ModuleId { get; set; }
        [DataMember] public int ModuleUserCount { get; set; }
    }

    /// <summary>The licence of one package: its licensed modules.</summary>
    [DataContract]
    public class LicenseSummaryDTO
    {
        [DataMember] public string PackageId { get; set; }
        /// <summary>
        /// Data contract deserialization runs no constructor, so a received message without Modules
        /// leaves this null rather than empty.
        /// </summary>
        [DataMember] public List<LicenseModuleDTO> Modules { get; set; }
    }
}
