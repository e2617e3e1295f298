/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new LocationSHService typed for LocationTemp on every call.
 */
using IntegrationService.Service.WSDLService;

namespace IntegrationService.Factory.Service
{
    public class LocationSHServiceFactory : IServiceFactory<LocationSHService, SafetyHealthIntegration.LocationTemp>
    {
        LocationSHService IServiceFactory<LocationSHService, SafetyHealthIntegration.LocationTemp>.Build()
        {
            return new LocationSHService();
        }
    }
}
