/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new PositionSHService typed for PersonelTitleTemp on every call.
 */
using IntegrationService.Service.WSDLService;

namespace IntegrationService.Factory.Service
{
    public class PositionSHServiceFactory : IServiceFactory<PositionSHService, SafetyHealthIntegration.PersonelTitleTemp>
    {
        PositionSHService IServiceFactory<PositionSHService, SafetyHealthIntegration.PersonelTitleTemp>.Build()
        {
            return new PositionSHService();
        }
    }
}
