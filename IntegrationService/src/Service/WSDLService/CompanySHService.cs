/*
 * Sends company inserts, updates and deletes to the safety-health HrIntegrationServiceClient. Each
 * call attaches fresh authentication data from IntegrationUtils and returns the client's result
 * unchanged as object. Get returns null, so companies cannot be read back through this service.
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
    public class CompanySHService : IService<SafetyHealthIntegration.CompanyTemp>
    {
        /// <summary>
        /// Created once per service instance and reused for every call.
        /// </summary>
        private SafetyHealthIntegration.HrIntegrationServiceClient _hrIntegrationService;

        public CompanySHService()
        {
            _hrIntegrationService = new SafetyHealthIntegration.HrIntegrationServiceClient();
        }

        public object Delete(SafetyHealthIntegration.CompanyTemp companyTemp)
        {
            return _hrIntegrationService.DeleteCompany(IntegrationUtils.GetAuthenticationData(), companyTemp);
        }

        public SafetyHealthIntegration.CompanyTemp Get(object id)
        {
            return null;
        }

        public object Insert(SafetyHealthIntegration.CompanyTemp companyTemp)
        {
            // Insert forces IsPHSU to false on the caller's own object before sending, so whatever
            // the caller set is overwritten and stays false after the call.
            companyTemp.IsPHSU = false;
            return _hrIntegrationService.InsertCompany(IntegrationUtils.GetAuthenticationData(), companyTemp);
        }

        public object Update(SafetyHealthIntegration.CompanyTemp companyTemp)
        {
            return _hrIntegrationService.UpdateCompany(IntegrationUtils.GetAuthenticationData(), companyTemp);
        }

        private SafetyHealthIntegration.CompanyTemp UpdateGenericValuesForInsert(SafetyHealthIntegration.CompanyTemp dto)
        {
            return dto;
        }
    }
}
