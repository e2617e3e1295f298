/*
 * Copies a location's eighteen fields one to one between LocationEntity and LocationHRDTO in both
 * directions. Each call returns a new object and does no conversion or validation. CompanyName
 * travels beside CompanyId as a plain value, and the contact and tax fields are passed through as
 * they are.
 */
using IntegrationService.DataAccess.Entity;
using IntegrationService.Model.HR;

namespace IntegrationService.Business.Mapper
{
    public class LocationHRMapper
    {
        /// <summary>
        /// Every entity property is read directly, so a null entity throws a
        /// NullReferenceException.
        /// </summary>
        public LocationHRDTO EntityToDto(LocationEntity entity)
        {
            LocationHRDTO dto = new LocationHRDTO()
            {
                LocationId = entity.LocationId,
                ISGGuid = entity.ISGGuid,
                Name = entity.Name,
                Title = entity.Title,
                CompanyId = entity.CompanyId,
                CompanyName = entity.CompanyName,
                DangerClass = entity.DangerClass,
                IsSubContructor = entity.IsSubContructor,
                IsActive = entity.IsActive,
                Code = entity.Code,
                WebSite = entity.WebSite,
                Telephone = entity.Telephone,
                Fax = entity.Fax,
                TaxOffice = entity.TaxOffice,
                SocialSecurityNumber = entity.SocialSecurityNumber,
                Address = entity.Address,
                TaxNumber = entity.TaxNumber,
                MailAddress = entity.MailAddress
            };
            return dto;
        }

        /// <summary>
        /// Uses the same property list as EntityToDto, in the same order; a field added to only one
        /// of the two methods is dropped on a round trip.
        /// </summary>
        public LocationEntity DtoToEntity(LocationHRDTO dto)
        {
            // The new entity is detached from any context.
            LocationEntity entity = new LocationEntity
            {
                LocationId = dto.LocationId,
                ISGGuid = dto.ISGGuid,
                Name = dto.Name,
                Title = dto.Title,
                CompanyId = dto.CompanyId,
                CompanyName = dto.CompanyName,
                DangerClass = dto.DangerClass,
                IsSubContructor = dto.IsSubContructor,
                IsActive = dto.IsActive,
                Code = dto.Code,
                WebSite = dto.WebSite,
                Telephone = dto.Telephone,
                Fax = dto.Fax,
                TaxOffice = dto.TaxOffice,
                SocialSecurityNumber = dto.SocialSecurityNumber,
                Address = dto.Address,
                TaxNumber = dto.TaxNumber,
                MailAddress = dto.MailAddress
            };
            return entity;
        }
    }
}
