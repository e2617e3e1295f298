/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new DepartmentHRDBService for DepartmentHRDTO on every call.
 */
using IntegrationService.Service.DBService;

namespace IntegrationService.Factory.Service
{
    public class DepartmentHRDBServiceFactory : IServiceFactory<DepartmentHRDBService, Model.HR.DepartmentHRDTO>
    {
        DepartmentHRDBService IServiceFactory<DepartmentHRDBService, Model.HR.DepartmentHRDTO>.Build()
        {
            return new DepartmentHRDBService();
        }
    }
}
