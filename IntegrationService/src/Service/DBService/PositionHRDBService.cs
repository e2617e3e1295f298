/*
 * Reads and writes HR position records: Get loads an entity through PositionDAO and maps it to
 * PositionHRDTO, and Update maps a DTO back to an entity and hands it to the DAO.
 */
using System;
using IntegrationService.Business.Mapper;
using IntegrationService.DataAccess.DAO;
using IntegrationService.Model.HR;

namespace IntegrationService.Service.DBService
{
    public class PositionHRDBService : IService<PositionHRDTO>
    {
        private PositionDAO _positionDao;
        private PositionHRMapper _positionHRMapper;

        /// <summary>
        /// Each instance builds its own DAO and mapper, and the factories create a new service per
        /// Build, so none are shared.
        /// </summary>
        public PositionHRDBService()
        {
            _positionDao = new PositionDAO();
            _positionHRMapper = new PositionHRMapper();
        }

        public object Delete(PositionHRDTO dto)
        {
            throw new NotImplementedException();
        }

        public PositionHRDTO Get(object id)
        {
            var c = _positionDao.Get(id);
            var dto = _positionHRMapper.EntityToDto(c);
            return dto;
        }

        public object Insert(PositionHRDTO dto)
        {
            throw new NotImplementedException();
        }

        public object Update(PositionHRDTO dto)
        {
            var c = _positionHRMapper.DtoToEntity(dto);
            _positionDao.Update(c);
            // Returns boxed true once the DAO call returns; exceptions from the mapper or DAO
            // reach the caller instead.
            return true;
        }
    }
}
