/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new CompanyHRDBService for CompanyHRDTO on every call.
 */
using IntegrationService.Service.DBService;

namespace IntegrationService.Factory.Service
{
    public class CompanyHRDBServiceFactory : IServiceFactory<CompanyHRDBService, Model.HR.CompanyHRDTO>
    {
        CompanyHRDBService IServiceFactory<CompanyHRDBService, Model.HR.CompanyHRDTO >.Build()
        {
            return new CompanyHRDBService();
        }
    }
}
