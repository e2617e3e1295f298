namespace ObreVio.Objects.Domain
{
    /// <summary>
    /// Marker contract of every HR data transfer object that the UI and the REST API exchange.
    /// </summary>
    public interface IHRDTO
    {
    }
}
