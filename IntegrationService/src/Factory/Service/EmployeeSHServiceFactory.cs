/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new EmployeeSHService typed for PersonelTemp on every call.
 */
using IntegrationService.Service.WSDLService;

namespace IntegrationService.Factory.Service
{
    public class EmployeeSHServiceFactory : IServiceFactory<EmployeeSHService, SafetyHealthIntegration.PersonelTemp>
    {
        EmployeeSHService IServiceFactory<EmployeeSHService, SafetyHealthIntegration.PersonelTemp >.Build()
        {
            return new EmployeeSHService();
        }
    }
}
