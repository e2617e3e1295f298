/*
 * Copies the six company fields one to one between CompanyEntity and CompanyHRDTO in both
 * directions, with no conversion, and always creates a new object.
 */
using IntegrationService.DataAccess.Entity.HR;
using IntegrationService.Model.HR;

namespace IntegrationService.Business.Mapper
{
    public class CompanyHRMapper
    {
        public CompanyHRDTO EntityToDto(CompanyEntity entity)
        {
            CompanyHRDTO dto = new CompanyHRDTO()
            {
                CompanyId = entity.CompanyId,
                ISGGuid = entity.ISGGuid,
                Name = entity.Name,
                Code = entity.Code,
                IsActive = entity.IsActive,
                IsPHSU = entity.IsPHSU
            };
            return dto;
        }

        /// <summary>
        /// A field added to either type is lost in a round trip unless it is also added to both
        /// initializers.
        /// </summary>
        public CompanyEntity DtoToEntity(CompanyHRDTO dto)
        {
            CompanyEntity entity = new CompanyEntity
            {
                CompanyId = dto.CompanyId,
                ISGGuid = dto.ISGGuid,
                Name = dto.Name,
                Code = dto.Code,
                IsActive = dto.IsActive,
                IsPHSU = dto.IsPHSU
            };
            return entity;
        }
    }
}
