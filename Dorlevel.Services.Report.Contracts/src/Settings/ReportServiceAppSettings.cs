using System;
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.SsoService.SsoClient;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;

namespace Dorlevel.Services.Report.Contracts.Settings
{
    /// <summary>
    /// The report service's settings, part of the SSO service's main settings (AppId and SubAppId
    /// null): the database connection string and the service's address ("//host:port/path").
    /// Read once from the SSO service and kept.
    /// </summary>
    public class ReportServiceAppSettings : NGlobalSettings
    {
        private static ReportServiceAppSettings _appSettings;

        public string ConnectionString { get; set; }
        public string ReportServiceAddr { get; set; }

        public static ReportServiceAppSettings ReportServiceSettings()
        {
            if (_appSettings == null)
            {
                var response = NWcfClientConnectBase<ISsoServiceImpl, SsoClient>.Instance().GetAppSettings(null, null);
                if (response.AppSettingsDTO == null || response.ResultCode != ResultCodes.Success)
                    throw new Exception("SSO Servis ayarları okunamadı. SSO servisinizin çalıştığından emin olun. " + response.ResultMessage);
                _appSettings = (ReportServiceAppSettings)new NJsonSettingSerializer(typeof(ReportServiceAppSettings))
                {
                    JsonData = response.AppSettingsDTO.Settings
                }.Deserialize();
            }
            return _appSettings;
        }
    }
}

namespace Dorlevel.Services.Report.Contracts
{
    // 035 imports this namespace; its types live in the namespaces below it.
    internal static class NamespaceMarker { }
}
