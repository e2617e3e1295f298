/*
 * Forwards employee inserts, updates and deletes, sent as PersonelTemp, to the safety-health
 * HrIntegrationServiceClient. Each call carries fresh authentication data from IntegrationUtils,
 * and the client's result is returned as object. EmployeeTransformer.HRToSH builds objects of this
 * type, and they are sent as given.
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
    public class EmployeeSHService : IService<SafetyHealthIntegration.PersonelTemp>
    {
        /// <summary>
        /// Created once in the constructor and shared by every call on this instance.
        /// </summary>
        private SafetyHealthIntegration.HrIntegrationServiceClient _hrIntegrationService;

        public EmployeeSHService()
        {
            _hrIntegrationService = new SafetyHealthIntegration.HrIntegrationServiceClient();
        }

        public SafetyHealthIntegration.PersonelTemp Get(object id)
        {
            // Get is a stub returning null for any id; no remote read happens.
            return null;
        }

        public object Insert(SafetyHealthIntegration.PersonelTemp personelTemp)
        {
            return _hrIntegrationService.InsertPersonel(IntegrationUtils.GetAuthenticationData(), personelTemp);
        }

        public object Update(SafetyHealthIntegration.PersonelTemp personelTemp)
        {
            return _hrIntegrationService.UpdatePersonel(IntegrationUtils.GetAuthenticationData(), personelTemp);
        }

        public object Delete(SafetyHealthIntegration.PersonelTemp personelTemp)
        {
            return _hrIntegrationService.DeletePersonel(IntegrationUtils.GetAuthenticationData(), personelTemp);
        }
    }
}
