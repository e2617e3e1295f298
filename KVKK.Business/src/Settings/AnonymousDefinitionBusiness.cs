/*
 * Reads and stores anonymous definition settings, mapping between entity and DTO with InjectFrom.
 * GetFirst returns the first stored record or null, and SaveOrUpdate hands the whole mapped record
 * to the repository.
 */
using KVKK.Business.Interfaces.Settings;
using KVKK.DataAccess.Settings;
using KVKK.Entity.Settings;
using KVKK.Lib.Extensions;
using KVKK.Objects.Domain.Settings;

namespace KVKK.Business.Settings
{
    public class AnonymousDefinitionBusiness : IAnonymousDefinitionBusiness
    {
        private IAnonymousDefinitionRepository _anonymousDefinitionRepository;

        public AnonymousDefinitionBusiness()
        {
            _anonymousDefinitionRepository = new AnonymousDefinitionRepository();
        }
        public AnonymousDefinitionDTO GetFirst()
        {
            var definitionEntity = _anonymousDefinitionRepository.GetFirst();

            // Returns null instead of an empty DTO when nothing is stored, so callers must check
            // for it.
            if (definitionEntity is null)
                return null;

            var dto = definitionEntity.InjectFrom<AnonymousDefinitionDTO>();

            return dto;
        }

        public void SaveOrUpdate(AnonymousDefinitionDTO anonymousDefinition)
        {
            var anonymousDefinitionEntity = anonymousDefinition.InjectFrom<AnonymousDefinitionEntity>();

            _anonymousDefinitionRepository.SaveOrUpdate(anonymousDefinitionEntity);
        }
    }
}
