/*
 * Forwards location inserts, updates and deletes to the safety-health HrIntegrationServiceClient,
 * with fresh authentication data per call. Update differs from the rest: it first reads the
 * current remote location and keeps its danger class. As a result, HR-side data never overwrites
 * that field on update, only on insert.
 */
using IntegrationService.Util;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IntegrationService.DataAccess.Entity;
using IntegrationService.DataAccess.DAO;
using IntegrationService.Model.HR;

namespace IntegrationService.Service.WSDLService
{
    public class LocationSHService
        : IService<SafetyHealthIntegration.LocationTemp>
    {
        private SafetyHealthIntegration.HrIntegrationServiceClient _hrIntegrationService;

        public LocationSHService()
        {
            _hrIntegrationService = new SafetyHealthIntegration.HrIntegrationServiceClient();
        }

        public SafetyHealthIntegration.LocationTemp Get(object id)
        {
            return null;
        }

        public object Insert(SafetyHealthIntegration.LocationTemp locationTemp)
        {
            return _hrIntegrationService.InsertLocation(IntegrationUtils.GetAuthenticationData(), locationTemp);
        }

        public object Update(SafetyHealthIntegration.LocationTemp locationTemp)
        {
            var currentLocationTemp = _hrIntegrationService.GetLocation(IntegrationUtils.GetAuthenticationData(), locationTemp.LocationId, locationTemp.CompanyId).EntityDto;

            // Example: if the incoming LocationTemp has DangerClass 2 and the remote record holds
            // 3, the update is sent with 3. The caller's object is changed in place.
            locationTemp.DangerClass = currentLocationTemp.DangerClass;

            return _hrIntegrationService.UpdateLocation(IntegrationUtils.GetAuthenticationData(), locationTemp);
        }

        public object Delete(SafetyHealthIntegration.LocationTemp locationTemp)
        {
            return _hrIntegrationService.DeleteLocation(IntegrationUtils.GetAuthenticationData(), locationTemp);
        }
    }
}
