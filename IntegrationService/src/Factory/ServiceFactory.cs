/*
 * Create constructs a fresh TServiceFactory through its parameterless constructor and calls Build
 * via the interface, so every call yields a new, uncached service.
 */
using IntegrationService.Model;
using IntegrationService.Service;

namespace IntegrationService.Factory
{
    public class ServiceFactory<TServiceFactory, TService, TDto>
        where TServiceFactory : IServiceFactory<TService, TDto>, new()
        where TService : IService<TDto>
        where TDto : IDTO
    {
        public TService Create()
        {
            return new TServiceFactory().Build();
        }
    }
}
