/*
 * Forwards department-unit inserts, updates and deletes to the safety-health
 * HrIntegrationServiceClient. Each call adds fresh authentication data from IntegrationUtils and
 * leaves the DepartmentUnitTemp untouched. Results come back from the client as object without
 * inspection.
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
    public class DepartmentUnitSHService : IService<SafetyHealthIntegration.DepartmentUnitTemp>
    {
        /// <summary>
        /// Built once in the constructor; every method of this instance reuses it.
        /// </summary>
        private SafetyHealthIntegration.HrIntegrationServiceClient _hrIntegrationService;

        public DepartmentUnitSHService()
        {
            _hrIntegrationService = new SafetyHealthIntegration.HrIntegrationServiceClient();
        }

        public SafetyHealthIntegration.DepartmentUnitTemp Get(object id)
        {
            // Get never calls the remote service and returns null for every id, so it cannot be
            // used to check whether a unit exists remotely.
            return null;
        }

        public object Insert(SafetyHealthIntegration.DepartmentUnitTemp departmentunitTemp)
        {
            return _hrIntegrationService.InsertDepartmentUnit(IntegrationUtils.GetAuthenticationData(), departmentunitTemp);
        }

        public object Update(SafetyHealthIntegration.DepartmentUnitTemp departmentunitTemp)
        {
            return _hrIntegrationService.UpdateDepartmentUnit(IntegrationUtils.GetAuthenticationData(), departmentunitTemp);
        }

        public object Delete(SafetyHealthIntegration.DepartmentUnitTemp departmentunitTemp)
        {
            return _hrIntegrationService.DeleteDepartmentUnit(IntegrationUtils.GetAuthenticationData(), departmentunitTemp);
        }
    }
}
