/*
 * Abstract base type with no members, inherited by the HR entity classes.
 */
namespace IntegrationService.DAO.Entity
{
    public abstract class NEntity
    {
    }
}
