/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new DepartmentSHService typed for DepartmentTemp on every call.
 */
using IntegrationService.Service.WSDLService;

namespace IntegrationService.Factory.Service
{
    public class DepartmentSHServiceFactory : IServiceFactory<DepartmentSHService, SafetyHealthIntegration.DepartmentTemp>
    {
        DepartmentSHService IServiceFactory<DepartmentSHService, SafetyHealthIntegration.DepartmentTemp >.Build()
        {
            return new DepartmentSHService();
        }
    }
}
