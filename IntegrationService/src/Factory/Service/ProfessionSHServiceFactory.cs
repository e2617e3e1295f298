/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new ProfessionSHService typed for PersonelJobTemp on every call.
 */
using IntegrationService.Service.WSDLService;

namespace IntegrationService.Factory.Service
{
    public class ProfessionSHServiceFactory : IServiceFactory<ProfessionSHService, SafetyHealthIntegration.PersonelJobTemp>
    {
        ProfessionSHService IServiceFactory<ProfessionSHService, SafetyHealthIntegration.PersonelJobTemp >.Build()
        {
            return new ProfessionSHService();
        }
    }
}
