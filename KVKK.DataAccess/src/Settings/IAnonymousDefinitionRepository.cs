/*
 * Declares reading the first anonymization definition and saving or updating it.
 */
using KVKK.Entity.Settings;

namespace KVKK.DataAccess.Settings
{
    public interface IAnonymousDefinitionRepository : IRepository
    {
        AnonymousDefinitionEntity GetFirst();

        void SaveOrUpdate(AnonymousDefinitionEntity entity);
    }
}
