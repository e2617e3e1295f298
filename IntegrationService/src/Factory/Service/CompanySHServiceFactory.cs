/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new CompanySHService typed for CompanyTemp on every call.
 */
using IntegrationService.Service.WSDLService;

namespace IntegrationService.Factory.Service
{
    public class CompanySHServiceFactory : IServiceFactory<CompanySHService, SafetyHealthIntegration.CompanyTemp>
    {
        CompanySHService IServiceFactory<CompanySHService, SafetyHealthIntegration.CompanyTemp>.Build()
        {
            return new CompanySHService();
        }
    }
}
