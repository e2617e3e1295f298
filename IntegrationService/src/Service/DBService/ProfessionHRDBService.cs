/*
 * Reads and writes HR profession records: Get loads an entity through ProfessionDAO and maps it to
 * ProfessionHRDTO, and Update maps a DTO back to an entity and hands it to the DAO.
 */
using System;
using IntegrationService.Business.Mapper;
using IntegrationService.DataAccess.DAO;
using IntegrationService.Model.HR;

namespace IntegrationService.Service.DBService
{
    public class ProfessionHRDBService : IService<ProfessionHRDTO>
    {
        private ProfessionDAO _professionDao;
        private ProfessionHRMapper _professionHRMapper;

        /// <summary>
        /// Each instance builds its own DAO and mapper, and the factories create a new service per
        /// Build, so none are shared.
        /// </summary>
        public ProfessionHRDBService()
        {
            _professionDao = new ProfessionDAO();
            _professionHRMapper = new ProfessionHRMapper();
        }

        public ProfessionHRDTO Get(object id)
        {
            var c = _professionDao.Get(id);
            var dto = _professionHRMapper.EntityToDto(c);
            return dto;
        }

        public object Insert(ProfessionHRDTO dto)
        {
            throw new NotImplementedException();
        }

        public object Update(ProfessionHRDTO dto)
        {
            var c = _professionHRMapper.DtoToEntity(dto);
            _professionDao.Update(c);
            // Returns boxed true once the DAO call returns; exceptions from the mapper or DAO
            // reach the caller instead.
            return true;
        }

        public object Delete(ProfessionHRDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
