/*
 * Reads and writes HR employee records: Get loads an entity through EmployeeDAO and maps it to
 * EmployeeHRDTO, and Update maps a DTO back to an entity and hands it to the DAO.
 */
using System;
using IntegrationService.Business.Mapper;
using IntegrationService.DataAccess.DAO;
using IntegrationService.Model.HR;

namespace IntegrationService.Service.DBService
{
    public class EmployeeHRDBService : IService<EmployeeHRDTO>
    {
        private EmployeeDAO _employeeDao;
        private EmployeeHRMapper _employeeHRMapper;

        /// <summary>
        /// Each instance builds its own DAO and mapper, and the factories create a new service per
        /// Build, so none are shared.
        /// </summary>
        public EmployeeHRDBService()
        {
            _employeeDao = new EmployeeDAO();
            _employeeHRMapper = new EmployeeHRMapper();
        }

        public object Delete(EmployeeHRDTO dto)
        {
            throw new NotImplementedException();
        }

        public EmployeeHRDTO Get(object id)
        {
            var c = _employeeDao.Get(id);
            var dto = _employeeHRMapper.EntityToDto(c);
            return dto;
        }

        public object Insert(EmployeeHRDTO dto)
        {
            throw new NotImplementedException();
        }

        public object Update(EmployeeHRDTO dto)
        {
            var c = _employeeHRMapper.DtoToEntity(dto);
            _employeeDao.Update(c);
            // Returns boxed true once the DAO call returns; exceptions from the mapper or DAO
            // reach the caller instead.
            return true;
        }
    }
}
