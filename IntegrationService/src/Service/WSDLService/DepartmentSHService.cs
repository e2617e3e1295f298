/*
 * Sends department inserts, updates and deletes to the safety-health HrIntegrationServiceClient.
 * The DepartmentTemp is passed through unchanged, with fresh authentication data from
 * IntegrationUtils on each call. Each method returns whatever the client returns, as object.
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
    public class DepartmentSHService : IService<SafetyHealthIntegration.DepartmentTemp>
    {
        /// <summary>
        /// One client per service instance, created in the constructor and shared by every call.
        /// </summary>
        private SafetyHealthIntegration.HrIntegrationServiceClient _hrIntegrationService;

        public DepartmentSHService()
        {
            _hrIntegrationService = new SafetyHealthIntegration.HrIntegrationServiceClient();
        }

        public SafetyHealthIntegration.DepartmentTemp Get(object id)
        {
            // No remote lookup is made; Get returns null for any id, so reads must go elsewhere.
            return null;
        }

        public object Insert(SafetyHealthIntegration.DepartmentTemp departmentTemp)
        {
            return _hrIntegrationService.InsertDepartment(IntegrationUtils.GetAuthenticationData(), departmentTemp);
        }

        public object Update(SafetyHealthIntegration.DepartmentTemp departmentTemp)
        {
            return _hrIntegrationService.UpdateDepartment(IntegrationUtils.GetAuthenticationData(), departmentTemp);
        }

        public object Delete(SafetyHealthIntegration.DepartmentTemp departmentTemp)
        {
            return _hrIntegrationService.DeleteDepartment(IntegrationUtils.GetAuthenticationData(), departmentTemp);
        }
    }
}
