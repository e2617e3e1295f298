using KVKK.Entity.Settings;
using KVKK.Lib.Extensions;
using KVKK.Objects.Domain.Settings;

namespace KVKK.Business.Interfaces.Settings
{
    /// <summary>
    /// Business service for default anonymisation masks.
    /// </summary>
    public interface IAnonymousDefinitionBusiness
    {
        AnonymousDefinitionDTO GetFirst();
        void SaveOrUpdate(AnonymousDefinitionDTO anonymousDefinition);
    }
}
