namespace IntegrationService.Model
{
    /// <summary>
    /// Marker of every object that the manager moves through a job: queue rows, HR records and the
    /// safety system's records.
    /// </summary>
    public interface IDTO
    {
    }
}
