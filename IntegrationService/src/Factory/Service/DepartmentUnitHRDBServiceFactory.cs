/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new DepartmentUnitHRDBService for DepartmentUnitHRDTO on every call.
 */
using IntegrationService.Service.DBService;

namespace IntegrationService.Factory.Service
{
    public class DepartmentUnitHRDBServiceFactory : IServiceFactory<DepartmentUnitHRDBService, Model.HR.DepartmentUnitHRDTO>
    {
        DepartmentUnitHRDBService IServiceFactory<DepartmentUnitHRDBService, Model.HR.DepartmentUnitHRDTO>.Build()
        {
            return new DepartmentUnitHRDBService();
        }
    }
}
