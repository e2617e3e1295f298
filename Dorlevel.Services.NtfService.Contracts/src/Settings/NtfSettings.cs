using Dorlevel.Framework.Settings;

namespace Dorlevel.Services.NtfService.Contracts.Settings
{
    /// <summary>The notification service's settings, kept in the SSO app settings under AppId 15.</summary>
    public class NtfSettings : NGlobalSettings
    {
    }
}
