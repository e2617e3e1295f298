/*
 * Supplies the SSO client base with its endpoint address, read from a static field set through
 * SetSSOEndPointAddress.
 */
using Dorlevel.Framework.SsoService.SsoClient;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.ServiceContracts;

namespace DbSetup
{
    public class SsoCustomClient : SsoClient<SsoCustomClient>
    {
        /// <summary>
        /// Static, so one address serves every instance and stays null until set.
        /// </summary>
        private static string _EndPointAddress;
        public static void SetSSOEndPointAddress(string adr)
        {
            _EndPointAddress = adr;
        }
        protected override string GetEndPointAddress()
        {
            return _EndPointAddress;
        }
    }
}
