/*
 * Reads and writes HR location records: Get loads an entity through LocationDAO and maps it to
 * LocationHRDTO, and Update maps a DTO back to an entity and hands it to the DAO.
 */
using System;
using IntegrationService.Business.Mapper;
using IntegrationService.DataAccess.DAO;
using IntegrationService.Model.HR;

namespace IntegrationService.Service.DBService
{
    public class LocationHRDBService: IService<LocationHRDTO>
    {
        private LocationDAO _locationDao;
        private LocationHRMapper _locationHRMapper;

        /// <summary>
        /// Each instance builds its own DAO and mapper, and the factories create a new service per
        /// Build, so none are shared.
        /// </summary>
        public LocationHRDBService()
        {
            _locationDao = new LocationDAO();
            _locationHRMapper = new LocationHRMapper();
        }

        public LocationHRDTO Get(object id)
        {
            var c = _locationDao.Get(id);
            var dto = _locationHRMapper.EntityToDto(c);
            return dto;
        }

        public object Update(LocationHRDTO dto)
        {
            var c = _locationHRMapper.DtoToEntity(dto);
            _locationDao.Update(c);
            // Returns boxed true once the DAO call returns; exceptions from the mapper or DAO
            // reach the caller instead.
            return true;
        }

        public object Insert(LocationHRDTO dto)
        {
            throw new NotImplementedException();
        }

        public object Delete(LocationHRDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
