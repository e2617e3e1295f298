/*
 * Reads and writes HR company records: Get loads an entity through CompanyDAO and maps it to
 * CompanyHRDTO, and Update maps a DTO back to an entity and hands it to the DAO.
 */
using System;
using IntegrationService.Business.Mapper;
using IntegrationService.DAO;
using IntegrationService.Model.HR;

namespace IntegrationService.Service.DBService
{
    public class CompanyHRDBService : IService<CompanyHRDTO>
    {
        private CompanyDAO _companyDao;
        private CompanyHRMapper _companyHRMapper;
        /// <summary>
        /// Each instance builds its own DAO and mapper, and the factories create a new service per
        /// Build, so none are shared.
        /// </summary>
        public CompanyHRDBService()
        {
            _companyDao = new CompanyDAO();
            _companyHRMapper = new CompanyHRMapper();
        }

        public CompanyHRDTO Get(object id)
        {
            var c = _companyDao.Get(id);
            var dto = _companyHRMapper.EntityToDto(c);
            return dto;
        }

        public object Insert(CompanyHRDTO dto)
        {
            throw new NotImplementedException();
        }

        public object Update(CompanyHRDTO dto)
        {
            var c = _companyHRMapper.DtoToEntity(dto);
            _companyDao.Update(c);
            // Returns boxed true once the DAO call returns; exceptions from the mapper or DAO
            // reach the caller instead.
            return true;
        }

        public object Delete(CompanyHRDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
