/*
 * Explicit IServiceFactory implementation: Build can be reached only through the interface and
 * returns a new PositionHRDBService for PositionHRDTO on every call.
 */
using IntegrationService.Service.DBService;

namespace IntegrationService.Factory.Service
{
    public class PositionHRDBServiceFactory : IServiceFactory<PositionHRDBService, Model.HR.PositionHRDTO>
    {
        PositionHRDBService IServiceFactory<PositionHRDBService, Model.HR.PositionHRDTO >.Build()
        {
            return new PositionHRDBService();
        }
    }
}
