/*
 * Serves department-unit records from the HR-side database through the generic IService contract.
 * Get loads a DepartmentUnitEntity through DepartmentUnitDAO and maps it to a DepartmentUnitHRDTO.
 * Update maps the DTO back to an entity and passes it to the DAO. Insert and Delete throw
 * NotSupportedException, so this service only reads and updates.
 */
using System;

using System.Security.Principal;
using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IntegrationService.DataAccess.Entity;
using IntegrationService.DataAccess.DAO;
using IntegrationService.Model.HR;
using IntegrationService.Business.Mapper;
using IntegrationService.Transformer;
using SafetyHealthIntegration;

namespace IntegrationService.Service.DBService
{
    public class DepartmentUnitHRDBService : IService<DepartmentUnitHRDTO>
    {
        private DepartmentUnitDAO _departmentunitDao;
        private DepartmentUnitHRMapper _departmentunitHRMapper;

        public DepartmentUnitHRDBService()
        {
            _departmentunitDao = new DepartmentUnitDAO();
            _departmentunitHRMapper = new DepartmentUnitHRMapper();
        }

        public object Delete(DepartmentUnitHRDTO dto)
        {
            throw new NotSupportedException();
        }

        public DepartmentUnitHRDTO Get(object id)
        {
            DepartmentUnitEntity entity = _departmentunitDao.Get(id);

            return _departmentunitHRMapper.EntityToDto(entity);
        }

        public object Insert(DepartmentUnitHRDTO dto)
        {
            throw new NotSupportedException();
        }

        public object Update(DepartmentUnitHRDTO dto)
        {
            DepartmentUnitEntity entity = _departmentunitHRMapper.DtoToEntity(dto);

            _departmentunitDao.Update(entity);

            // The result is true whenever the mapper and DAO return normally; a failure in either
            // surfaces as an exception, not as false.
            return true;
        }
    }
}
