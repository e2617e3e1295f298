using System;
using System.ServiceModel;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Framework.SsoService.SsoContracts.Request;

namespace Dorlevel.Common.Setup.Types
{
    /// <summary>
    /// Talks to an SSO service at an address the user gives ("host:port/path", with or without
    /// "net.tcp:" and "//"): whether it answers, and the STS login address of its settings.
    /// </summary>
    public static class SsoServiceManager
    {
        public static bool TestSsoService(string address)
        {
            try
            {
                return Call(address, s => s.Ping()).ResultCode == ResultCodes.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>SsoLoginAddress of the service's own settings (AppId and SubAppId null); null when it can't be read.</summary>
        public static string GetStsAddress(string address)
        {
            try
            {
                var response = Call(address, s => s.GetAppSettings(new GetAppSettingsRequest()));
                if (response.ResultCode != ResultCodes.Success || response.AppSettingsDTO == null)
                    return null;
                var serializer = new NJsonSettingSerializer(typeof(SsoAppSettings)) { JsonData = response.AppSettingsDTO.Settings };
                return ((SsoAppSettings)serializer.Deserialize()).SsoLoginAddress;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static T Call<T>(string address, Func<ISsoServiceImpl, T> operation)
        {
            var target = (address ?? string.Empty).Trim();
            if (target.StartsWith("net.tcp:", StringComparison.OrdinalIgnoreCase))
                target = target.Substring(8);
            target = "net.tcp://" + target.TrimStart('/');
            var factory = new ChannelFactory<ISsoServiceImpl>(NWcfServiceUtils.InitNetTCPBinding(), new EndpointAddress(target));
            try
            {
                var result = operation(factory.CreateChannel());
                factory.Close();
                return result;
            }
            catch
            {
                factory.Abort();
                throw;
            }
        }
    }
}

namespace Dorlevel.Common.Setup.Serialization
{
    // 041 imports this namespace but takes nothing from it; a namespace exists for a referencing
    // assembly only when it holds a type.
    internal static class NamespaceMarker { }
}
