namespace IntegrationService.Model.HR
{
    /// <summary>
    /// Marker of the HR records read from the database; Manager writes the safety system's id into
    /// their ISGGuid after an insert.
    /// </summary>
    public interface IHRDTO : IDTO
    {
    }
}
