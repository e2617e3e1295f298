/*
 * Copies the seven department fields one to one between DepartmentEntity and DepartmentHRDTO in
 * both directions and returns a new object each time; CompanyId is carried as a plain value, and
 * no company is looked up.
 */
using IntegrationService.DataAccess.Entity;
using IntegrationService.Model.HR;

namespace IntegrationService.Business.Mapper
{
    public class DepartmentHRMapper
    {
        public DepartmentHRDTO EntityToDto(DepartmentEntity entity)
        {
            DepartmentHRDTO dto = new DepartmentHRDTO()
            {
                DepartmentId = entity.DepartmentId,
                ISGGuid = entity.ISGGuid,
                CompanyId = entity.CompanyId,
                Name = entity.Name,
                IsEHSDepartment = entity.IsEHSDepartment,
                Code = entity.Code,
                IsActive = entity.IsActive
            };
            return dto;
        }
        /// <summary>
        /// Mirror of EntityToDto; the two methods must list the same fields for a round trip to
        /// keep every value.
        /// </summary>
        public DepartmentEntity DtoToEntity(DepartmentHRDTO dto)
        {
            DepartmentEntity entity = new DepartmentEntity
            {
                DepartmentId = dto.DepartmentId,
                ISGGuid = dto.ISGGuid,
                CompanyId = dto.CompanyId,
                Name = dto.Name,
                IsEHSDepartment = dto.IsEHSDepartment,
                Code = dto.Code,
                IsActive = dto.IsActive
            };
            return entity;
        }
    }
}
