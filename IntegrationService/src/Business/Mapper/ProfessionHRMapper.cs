/*
 * Copies the four profession fields between ProfessionEntity and ProfessionHRDTO in both
 * directions. The id travels as PersonelJobId, the property name the employee mapper pairs with
 * PersonelJobName.
 */
using IntegrationService.DataAccess.Entity.HR;
using IntegrationService.Model.HR;

namespace IntegrationService.Business.Mapper
{
    public class ProfessionHRMapper
    {
        public ProfessionHRDTO EntityToDto(ProfessionEntity entity)
        {
            ProfessionHRDTO dto = new ProfessionHRDTO()
            {
                PersonelJobId = entity.PersonelJobId,
                ISGGuid = entity.ISGGuid,
                Name = entity.Name,
                IsActive = entity.IsActive
            };
            return dto;
        }

        /// <summary>
        /// Mirror of EntityToDto; a null dto throws on the first read.
        /// </summary>
        public ProfessionEntity DtoToEntity(ProfessionHRDTO dto)
        {
            ProfessionEntity entity = new ProfessionEntity
            {
                PersonelJobId = dto.PersonelJobId,
                ISGGuid = dto.ISGGuid,
                Name = dto.Name,
                IsActive = dto.IsActive
            };
            return entity;
        }
    }
}
