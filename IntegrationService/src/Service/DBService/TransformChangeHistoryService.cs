/*
 * Persists change-history records: Get, Insert and Update convert between
 * TransformChangeHistoryDTO and the entity with the mapper around a TransformChangeHistoryDAO
 * call, while Delete passes the Guid straight to the DAO.
 */
using System;
using IntegrationService.Business.Mapper;
using IntegrationService.DAO;
using IntegrationService.Model;

namespace IntegrationService.Service.DBService
{
    public class TransformChangeHistoryService
    {
        private TransformChangeHistoryDAO _transformChangeHistoryDao;
        private TransformChangeHistoryMapper _transformChangeHistoryMapper;

        public TransformChangeHistoryService()
        {
            _transformChangeHistoryDao = new TransformChangeHistoryDAO();
            _transformChangeHistoryMapper = new TransformChangeHistoryMapper();
        }

        /// <summary>
        /// Takes a Guid rather than the object id used by the HR services, since this class does
        /// not implement IService.
        /// </summary>
        public TransformChangeHistoryDTO Get(Guid id)
        {
            var c = _transformChangeHistoryDao.Get(id);
            var dto = _transformChangeHistoryMapper.EntityToDto(c);
            return dto;
        }

        /// <summary>
        /// Unlike the HR services, Insert and Update return nothing, so a failure shows only as an
        /// exception from the mapper or DAO.
        /// </summary>
        public void Insert(TransformChangeHistoryDTO dto)
        {
            var c = _transformChangeHistoryMapper.DtoToEntity(dto);
            _transformChangeHistoryDao.Insert(c);
        }

        public void Update(TransformChangeHistoryDTO dto)
        {
            var c = _transformChangeHistoryMapper.DtoToEntity(dto);
            _transformChangeHistoryDao.Update(c);
        }

        /// <summary>
        /// No mapping step: only the id reaches the DAO.
        /// </summary>
        public void Delete(Guid id)
        {
            _transformChangeHistoryDao.Delete(id);
        }
    }
}
