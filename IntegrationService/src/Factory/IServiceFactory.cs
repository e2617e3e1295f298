using IntegrationService.Service;

namespace IntegrationService.Factory
{
    /// <summary>
    /// Builds the service of one record kind; ServiceFactory creates it through this.
    /// </summary>
    public interface IServiceFactory<TService, TDto>
        where TService : IService<TDto>
    {
        TService Build();
    }
}
