/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new DepartmentUnitSHService typed for DepartmentUnitTemp on every call.
 */
using IntegrationService.Service.WSDLService;

namespace IntegrationService.Factory.Service
{
    public class DepartmentUnitSHServiceFactory : IServiceFactory<DepartmentUnitSHService, SafetyHealthIntegration.DepartmentUnitTemp>
    {
        DepartmentUnitSHService IServiceFactory<DepartmentUnitSHService, SafetyHealthIntegration.DepartmentUnitTemp >.Build()
        {
            return new DepartmentUnitSHService();
        }
    }
}
