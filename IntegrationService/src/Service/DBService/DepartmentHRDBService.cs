/*
 * Serves department records from the HR-side database through the generic IService contract. Get
 * loads a DepartmentEntity through DepartmentDAO and maps it to a DepartmentHRDTO. Update goes the
 * other way: it maps the DTO to an entity and then hands that entity to the DAO. Insert and Delete
 * throw NotSupportedException, so callers can only read and update.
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
    public class DepartmentHRDBService : IService<DepartmentHRDTO>
    {
        private DepartmentDAO _departmentDao;
        private DepartmentHRMapper _departmentHRMapper;

        public DepartmentHRDBService()
        {
            _departmentDao = new DepartmentDAO();
            _departmentHRMapper = new DepartmentHRMapper();
        }

        public object Delete(DepartmentHRDTO dto)
        {
            throw new NotSupportedException();
        }

        public DepartmentHRDTO Get(object id)
        {
            DepartmentEntity entity = _departmentDao.Get(id);

            return _departmentHRMapper.EntityToDto(entity);
        }

        public object Insert(DepartmentHRDTO dto)
        {
            throw new NotSupportedException();
        }

        public object Update(DepartmentHRDTO dto)
        {
            DepartmentEntity entity = _departmentHRMapper.DtoToEntity(dto);

            _departmentDao.Update(entity);

            // True is returned once both calls complete; any exception from the mapper or DAO
            // propagates instead of producing false.
            return true;
        }
    }
}
