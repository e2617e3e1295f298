/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new LocationHRDBService for LocationHRDTO on every call.
 */
using IntegrationService.Service.DBService;

namespace IntegrationService.Factory.Service
{
    public class LocationHRDBServiceFactory : IServiceFactory<LocationHRDBService, Model.HR.LocationHRDTO>
    {
        LocationHRDBService IServiceFactory<LocationHRDBService, Model.HR.LocationHRDTO >.Build()
        {
            return new LocationHRDBService();
        }
    }
}
