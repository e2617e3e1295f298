/*
 * Hands out change records one at a time: GetNext asks TransformChangeDAO for the next entity and
 * maps it to TransformChangeDTO, Update maps a DTO back, and Delete and MarkAsRead pass values
 * straight to the DAO.
 */
using System;
using IntegrationService.Business.Mapper;
using IntegrationService.DAO;
using IntegrationService.DAO.Entity;
using IntegrationService.Model;

namespace IntegrationService.Service.DBService
{
    public class TransformChangeService
    {
        private TransformChangeDAO _transformChangeDao;
        private TransformChangeMapper _transformChangeMapper;

        public TransformChangeService()
        {
            _transformChangeDao = new TransformChangeDAO();
            _transformChangeMapper = new TransformChangeMapper();
        }

        /// <summary>
        /// The DAO decides which record comes next and what comes back when none is left; this
        /// method only maps the result.
        /// </summary>
        public TransformChangeDTO GetNext()
        {
            var c = _transformChangeDao.GetNext();
            var dto = _transformChangeMapper.EntityToDto(c);
            return dto;
        }

        public void Delete(Guid id)
        {
            _transformChangeDao.Delete(id);
        }

        public void Insert(TransformChangeDTO dto)
        {
            throw new NotImplementedException();
        }

        public void Update(TransformChangeDTO dto)
        {
            var c = _transformChangeMapper.DtoToEntity(dto);
            _transformChangeDao.Update(c);
        }

        /// <summary>
        /// Sends only Id and ResultCode, so other edits on the DTO are not saved here; a null dto
        /// throws NullReferenceException at dto.Id, and the DAO's bool is returned as is.
        /// </summary>
        public bool MarkAsRead(TransformChangeDTO dto)
        {
            return _transformChangeDao.MarkAsRead(dto.Id, dto.ResultCode);
        }
    }
}
