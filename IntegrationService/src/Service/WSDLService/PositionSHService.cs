/*
 * Forwards position records, sent as PersonelTitleTemp, to the safety-health
 * HrIntegrationServiceClient for insert, update and delete. Each call carries fresh authentication
 * data from IntegrationUtils. Objects of this type come from PositionTransformer.HRToSH and are
 * passed on unchanged; the client's result is returned as object.
 */
using IntegrationService.Util;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IntegrationService.DataAccess.Entity;
using IntegrationService.DataAccess.DAO;

namespace IntegrationService.Service.WSDLService
{
    public class PositionSHService : IService<SafetyHealthIntegration.PersonelTitleTemp>
    {
        /// <summary>
        /// One client per instance, created by the constructor and reused by every call.
        /// </summary>
        private SafetyHealthIntegration.HrIntegrationServiceClient _hrIntegrationService;

        public PositionSHService()
        {
            _hrIntegrationService = new SafetyHealthIntegration.HrIntegrationServiceClient();
        }

        public SafetyHealthIntegration.PersonelTitleTemp Get(object id)
        {
            // Get does not query the remote service; it yields null for every id.
            return null;
        }

        public object Insert(SafetyHealthIntegration.PersonelTitleTemp personeltitleTemp)
        {
            return _hrIntegrationService.InsertPersonelTitle(IntegrationUtils.GetAuthenticationData(), personeltitleTemp);
        }

        public object Update(SafetyHealthIntegration.PersonelTitleTemp personeltitleTemp)
        {
            return _hrIntegrationService.UpdatePersonelTitle(IntegrationUtils.GetAuthenticationData(), personeltitleTemp);
        }

        public object Delete(SafetyHealthIntegration.PersonelTitleTemp personeltitleTemp)
        {
            return _hrIntegrationService.DeletePersonelTitle(IntegrationUtils.GetAuthenticationData(), personeltitleTemp);
        }
    }
}
