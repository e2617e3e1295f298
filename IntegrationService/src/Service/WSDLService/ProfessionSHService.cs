/*
 * Forwards profession records, sent as PersonelJobTemp, to the safety-health
 * HrIntegrationServiceClient for insert, update and delete. Each call gets fresh authentication
 * data from IntegrationUtils and passes the object through as ProfessionTransformer.HRToSH built
 * it. The client's result is returned as object.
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
    public class ProfessionSHService : IService<SafetyHealthIntegration.PersonelJobTemp>
    {
        /// <summary>
        /// Created once in the constructor and shared by every method of this instance.
        /// </summary>
        private SafetyHealthIntegration.HrIntegrationServiceClient _hrIntegrationService;

        public ProfessionSHService()
        {
            _hrIntegrationService = new SafetyHealthIntegration.HrIntegrationServiceClient();
        }

        public SafetyHealthIntegration.PersonelJobTemp Get(object id)
        {
            // Get is a stub: no remote call, and null for any id.
            return null;
        }

        public object Insert(SafetyHealthIntegration.PersonelJobTemp personelJobTemp)
        {
            return _hrIntegrationService.InsertPersonelJob(IntegrationUtils.GetAuthenticationData(), personelJobTemp);
        }

        public object Update(SafetyHealthIntegration.PersonelJobTemp personelJobTemp)
        {
            return _hrIntegrationService.UpdatePersonelJob(IntegrationUtils.GetAuthenticationData(), personelJobTemp);
        }

        public object Delete(SafetyHealthIntegration.PersonelJobTemp personelJobTemp)
        {
            return _hrIntegrationService.DeletePersonelJob(IntegrationUtils.GetAuthenticationData(), personelJobTemp);
        }
    }
}
