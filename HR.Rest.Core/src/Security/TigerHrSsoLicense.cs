/*
 * Loads the SSO license summary for package id 20 once, in the constructor, and answers module
 * questions from that cached summary. If the SSO service returns no summary, the constructor logs
 * and throws ApiSsoLicenseException, so a created instance always holds one. HasLicense and
 * GetModuleUserCount both look a module up by its numeric SsoModule value and log an error when it
 * is absent.
 */
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Security.SSO;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Entity.Common;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.Types;
using Dorlevel.Framework.Utils.Extensions;
using System.Linq;

namespace HR.Rest.Core.Security
{
    public class TigerHrSsoLicense : IApiSsoLicense
    {
        private readonly LicenseSummaryDTO _licenseSummary;

        public TigerHrSsoLicense()
        {
            var licenseSummary = SsoWebApiManager.GetLicense(GetPackageId().ToString())
                .LicenseSummaries.FirstOrDefault();

            if (licenseSummary.NotAssigned())
            {
                NTrace.Instance().Error($"License not found for Tiger HR, Please check your sso licenses");
                throw new ApiSsoLicenseException($"License not found for Tiger HR, Please check your sso licenses");
            }

            _licenseSummary = licenseSummary;
        }

        public bool HasLicense(SsoModule moduleNumber)
        {
            if (_licenseSummary.Modules.FirstOrDefault(i => i.ModuleId == (int)moduleNumber) == null)
            {
                NTrace.Instance().Error($"Requested, Module number {moduleNumber} not exists for Tiger HR");
                return false;
            }

            return true;
        }

        public int GetModuleUserCount(SsoModule moduleNumber)
        {
            var module = _licenseSummary.Modules.FirstOrDefault(i => i.ModuleId == (int)moduleNumber);

            if (module == null)
            {
                NTrace.Instance().Error($"Requested, Module number {moduleNumber} not exists for Tiger HR");
                // -1 marks a module missing from the license, distinct from a module whose user
                // count is zero.
                return -1;
            }

            return module.ModuleUserCount;
        }

        public int GetPackageId()
        {
            return 20;
        }
    }
}
