/*
 * Copies an employee record between EmployeeEntity and EmployeeHRDTO in both directions, field for
 * field, with no conversion, validation or lookup. Foreign keys such as CompanyId, LocationId,
 * DepartmentId, DepartmentUnitId, PersonelJobId and PersonelTitleId are copied next to the display
 * names that travel with them, so a name and its id are only as consistent as the input. Each call
 * builds a new object and leaves its argument untouched.
 */
using IntegrationService.DataAccess.Entity.HR;
using IntegrationService.Model.HR;

namespace IntegrationService.Business.Mapper
{
    public class EmployeeHRMapper
    {
        /// <summary>
        /// Reads every property of entity, so a null entity throws a NullReferenceException before
        /// anything is built.
        /// </summary>
        public EmployeeHRDTO EntityToDto(EmployeeEntity entity)
        {
            // Dates, phone numbers, addresses and e-mail fields pass through as they are; no
            // formatting or trimming happens here.
            EmployeeHRDTO dto = new EmployeeHRDTO()
            {
                PersonelId = entity.PersonelId,
                ISGGuid = entity.ISGGuid,
                CompanyId = entity.CompanyId,
                LocationId = entity.LocationId,
                SsLocationId = entity.SsLocationId,
                Name = entity.Name,
                MiddleName = entity.MiddleName,
                LastName = entity.LastName,
                IdentityNo = entity.IdentityNo,
                RegistryNo = entity.RegistryNo,
                Code = entity.Code,
                DepartmentId = entity.DepartmentId,
                DepartmentName = entity.DepartmentName,
                DepartmentUnitId = entity.DepartmentUnitId,
                DepartmentUnitName = entity.DepartmentUnitName,
                PersonelJobId = entity.PersonelJobId,
                PersonelJobName = entity.PersonelJobName,
                PersonelTitleId = entity.PersonelTitleId,
                PersonelTitleName = entity.PersonelTitleName,
                BirthDate = entity.BirthDate,
                BirthPlace = entity.BirthPlace,
                Sex = entity.Sex,
                CivilStatus = entity.CivilStatus,
                BloodGroup = entity.BloodGroup,
                EducationStatus = entity.EducationStatus,
                RecruitmentDate = entity.RecruitmentDate,
                ReleaseDate = entity.ReleaseDate,
                MobilePhone = entity.MobilePhone,
                OfficePhone = entity.OfficePhone,
                HomePhone = entity.HomePhone,
                Email = entity.Email,
                Address = entity.Address,
                PersonalEmail = entity.PersonalEmail,
                IsActive = entity.IsActive
            };
            return dto;
        }

        /// <summary>
        /// Inverse of EntityToDto over the same property list. Both initializers must be changed
        /// together, because a field present in only one of them silently drops out when a record
        /// goes from entity to DTO and back.
        /// </summary>
        public EmployeeEntity DtoToEntity(EmployeeHRDTO dto)
        {
            // The new entity is not attached to any context; persisting it is up to the caller.
            EmployeeEntity entity = new EmployeeEntity
            {
                PersonelId = dto.PersonelId,
                ISGGuid = dto.ISGGuid,
                CompanyId = dto.CompanyId,
                LocationId = dto.LocationId,
                SsLocationId = dto.SsLocationId,
                Name = dto.Name,
                MiddleName = dto.MiddleName,
                LastName = dto.LastName,
                IdentityNo = dto.IdentityNo,
                RegistryNo = dto.RegistryNo,
                Code = dto.Code,
                DepartmentId = dto.DepartmentId,
                DepartmentName = dto.DepartmentName,
                DepartmentUnitId = dto.DepartmentUnitId,
                DepartmentUnitName = dto.DepartmentUnitName,
                PersonelJobId = dto.PersonelJobId,
                PersonelJobName = dto.PersonelJobName,
                PersonelTitleId = dto.PersonelTitleId,
                PersonelTitleName = dto.PersonelTitleName,
                BirthDate = dto.BirthDate,
                BirthPlace = dto.BirthPlace,
                Sex = dto.Sex,
                CivilStatus = dto.CivilStatus,
                BloodGroup = dto.BloodGroup,
                EducationStatus = dto.EducationStatus,
                RecruitmentDate = dto.RecruitmentDate,
                ReleaseDate = dto.ReleaseDate,
                MobilePhone = dto.MobilePhone,
                OfficePhone = dto.OfficePhone,
                HomePhone = dto.HomePhone,
                Email = dto.Email,
                Address = dto.Address,
                PersonalEmail = dto.PersonalEmail,
                IsActive = dto.IsActive
            };
            return entity;
        }
    }
}
