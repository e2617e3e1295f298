namespace KVKK.DataAccess
{
    /// <summary>
    /// Marks the repository interfaces of the data access layer.
    /// </summary>
    public interface IRepository
    {
    }
}
