/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new EmployeeHRDBService for EmployeeHRDTO on every call.
 */
using IntegrationService.Service.DBService;

namespace IntegrationService.Factory.Service
{
    public class EmployeeHRDBServiceFactory : IServiceFactory<EmployeeHRDBService, Model.HR.EmployeeHRDTO>
    {
        EmployeeHRDBService IServiceFactory<EmployeeHRDBService, Model.HR.EmployeeHRDTO >.Build()
        {
            return new EmployeeHRDBService();
        }
    }
}
