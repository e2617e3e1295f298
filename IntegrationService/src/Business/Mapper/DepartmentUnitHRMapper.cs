/*
 * Copies the seven department unit fields one to one between DepartmentUnitEntity and
 * DepartmentUnitHRDTO in both directions and returns a new object each time; CompanyId is copied
 * as a value, with no lookup of the company.
 */
using IntegrationService.DataAccess.Entity;
using IntegrationService.Model.HR;

namespace IntegrationService.Business.Mapper
{
    public class DepartmentUnitHRMapper
    {
        public DepartmentUnitHRDTO EntityToDto(DepartmentUnitEntity entity)
        {
            DepartmentUnitHRDTO dto = new DepartmentUnitHRDTO()
            {
                DepartmentUnitId = entity.DepartmentUnitId,
                ISGGuid = entity.ISGGuid,
                CompanyId = entity.CompanyId,
                Name = entity.Name,
                IsEHSUnit = entity.IsEHSUnit,
                Code = entity.Code,
                IsActive = entity.IsActive
            };
            return dto;
        }
        /// <summary>
        /// Mirror of EntityToDto, field for field; a null dto throws a NullReferenceException on
        /// the first read.
        /// </summary>
        public DepartmentUnitEntity DtoToEntity(DepartmentUnitHRDTO dto)
        {
            DepartmentUnitEntity entity = new DepartmentUnitEntity
            {
                DepartmentUnitId = dto.DepartmentUnitId,
                ISGGuid = dto.ISGGuid,
                CompanyId = dto.CompanyId,
                Name = dto.Name,
                IsEHSUnit = dto.IsEHSUnit,
                Code = dto.Code,
                IsActive = dto.IsActive
            };
            return entity;
        }
    }
}
