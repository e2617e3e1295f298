namespace IntegrationService.Service
{
    /// <summary>
    /// One record kind on one side: the HR database (DBService) or the safety system (WSDLService).
    /// Manager calls the operations by name (Get with the queued id, Insert/Update/Delete with the
    /// record).
    /// </summary>
    public interface IService<TDto>
    {
        TDto Get(object id);

        object Insert(TDto dto);

        object Update(TDto dto);

        object Delete(TDto dto);
    }
}
