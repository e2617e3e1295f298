/*
 * Defines two settings classes. DocumentServiceSettings exposes one NDocumentSettings value,
 * marked as a custom-control setting. DocumentServiceAppSettings holds a connection string and an
 * address, and its static DocumentServiceSettings method loads them once from the SSO service's
 * app settings JSON, then serves the cached instance.
 */
using System;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Entity;

using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.SsoService.SsoClient;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;

namespace Dorlevel.Services.Document.Contracts.Settings
{
    public class DocumentServiceSettings : NSettingsBase
    {
        private NDocumentSettings documentSettings;

        public DocumentServiceSettings()
            : base()
        { }

        [NSetting(NSettingType.CustomControl, Category = "Döküman",
                   Description = "Döküman Servis Ayarları", DisplayName = "Döküman Servis Ayarları")]
        public NDocumentSettings DocumentSettings
        {
            get { return documentSettings; }
            set { documentSettings = value; }
        }
    }

    public class DocumentServiceAppSettings : NGlobalSettings
    {
        /// <summary>
        /// Cache for DocumentServiceSettings(); it stays null until a load succeeds, so a failed
        /// load is tried again on the next call.
        /// </summary>
        static DocumentServiceAppSettings _appSettings = null;

        private string connectionString;

        [NSetting(NSettingType.MultiText, Category = "Veritabanı",
                 Description = "Veritabanı bağlantı bilgisi", DisplayName = "Bağlantı adresi", Visible = false)]
        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        /// <summary>
        /// Address of the document service ("//host:port/path"), kept in the same SSO settings.
        /// </summary>
        public string DocumentServiceAddr { get; set; }

        /// <summary>
        /// Returns the cache when set; otherwise fetches app settings from the SSO client, checks
        /// them, deserializes and caches the result.
        /// </summary>
        public static DocumentServiceAppSettings DocumentServiceSettings()
        {
            if (_appSettings == null)
            {
                var ssoService = NWcfClientConnectBase<ISsoServiceImpl, SsoClient>.Instance();
                var response = ssoService.GetAppSettings(null, null);

                // A null AppSettingsDTO or a non-Successful code throws and leaves the cache
                // empty; the null test runs first, so Settings is never read from a missing DTO.
                if (response.AppSettingsDTO == null || response.ResultCode != ResultCodes.Successful)
                {
                    throw new Exception("SSO Servis ayarları okunamadı. SSO servisinizin çalıştığından emin olun.");
                }

                // The serializer is built for this type and given the response's Settings JSON
                // before Deserialize, and its result is cast back to DocumentServiceAppSettings.
                _appSettings = (DocumentServiceAppSettings)new NJsonSettingSerializer(typeof(DocumentServiceAppSettings))
                {
                    JsonData = response.AppSettingsDTO.Settings
                }.Deserialize();
            }

            return _appSettings;
        }
    }
}
