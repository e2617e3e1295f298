/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new ProfessionHRDBService for ProfessionHRDTO on every call.
 */
using IntegrationService.Service.DBService;

namespace IntegrationService.Factory.Service
{
    public class ProfessionHRDBServiceFactory : IServiceFactory<ProfessionHRDBService, Model.HR.ProfessionHRDTO>
    {
        ProfessionHRDBService IServiceFactory<ProfessionHRDBService, Model.HR.ProfessionHRDTO >.Build()
        {
            return new ProfessionHRDBService();
        }
    }
}
