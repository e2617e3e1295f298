/*
 * Copies the seven position fields one to one between PositionEntity and PositionHRDTO in both
 * directions and returns a new object each time. Its id travels as PersonelTitleId, the same
 * property name the employee mapper uses next to PersonelTitleName.
 */
using IntegrationService.DataAccess.Entity;
using IntegrationService.Model.HR;

namespace IntegrationService.Business.Mapper
{
    public class PositionHRMapper
    {
        public PositionHRDTO EntityToDto(PositionEntity entity)
        {
            PositionHRDTO dto = new PositionHRDTO()
            {
                PersonelTitleId = entity.PersonelTitleId,
                ISGGuid = entity.ISGGuid,
                Name = entity.Name,
                CompanyId = entity.CompanyId,
                IsActive = entity.IsActive,
                Explanation = entity.Explanation,
                Code = entity.Code
            };
            return dto;
        }

        /// <summary>
        /// Mirror of EntityToDto; keep both field lists in step.
        /// </summary>
        public PositionEntity DtoToEntity(PositionHRDTO dto)
        {
            PositionEntity entity = new PositionEntity
            {
                PersonelTitleId = dto.PersonelTitleId,
                ISGGuid = dto.ISGGuid,
                Name = dto.Name,
                CompanyId = dto.CompanyId,
                IsActive = dto.IsActive,
                Explanation = dto.Explanation,
                Code = dto.Code
            };
            return entity;
        }
    }
}
