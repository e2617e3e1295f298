/*
 * Serves employee lookups as EmployeeLookupDTO objects by mapping repository rows through
 * InjectFrom. Single and list lookups go to a repository built in the constructor, while the
 * multiple-permission employee grid is fetched through PayrollIntegration.Instance, so the
 * integration that instance returns decides which query runs.
 */
using KVKK.Business.Interfaces.Employee;
using KVKK.Business.Interfaces.PayrollIntegration;
using KVKK.Business.Integration;
using KVKK.DataAccess.Employee;
using KVKK.Entity.Employee;
using KVKK.Lib.Extensions;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain.Employee;
using KVKK.Objects.Domain.Permission;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace KVKK.Business.Employee
{
    public class EmployeeBusiness : IEmployeeBusiness
    {
        private readonly IEmployeeRepository _employeeRepository;

        public EmployeeBusiness()
        {
            _employeeRepository = new EmployeeRepository();
        }

        /// <summary>
        /// Makes one GetById call per id, so results keep the input order, a repeated id gives a
        /// repeated entry, and an empty input gives an empty list.
        /// </summary>
        public IList<EmployeeLookupDTO> GetByIdList(IEnumerable<string> idList)
        {
            var entityList = new List<EmployeeLookupDTO>();
           foreach(var id in idList)
            {
                entityList.Add(GetById(id));
            }

            return entityList;
        }

        public EmployeeLookupDTO GetById(string id)
        {
            var dto = _employeeRepository.GetById(id);

            return dto.InjectFrom<EmployeeLookupDTO>();
        }

        public IList<EmployeeLookupDTO> GetAll()
        {
            return _employeeRepository.GetAll()
                                      .Select(result => result.InjectFrom<EmployeeLookupDTO>())
                                      .ToList();
        }

        public IList<MultipleAddPermissionEmployeeGridDTO> GetMultipleAddPermissionEmployeeGridList(MultiplePermissionFilterDTO filter)
        {
            // Goes through the integration layer instead of _employeeRepository, since each
            // integration calls its own grid query.
            return PayrollIntegration.Instance.GetMultipleAddPermissionEmployeeGridList(filter)
                                              .Select(result => result.InjectFrom<MultipleAddPermissionEmployeeGridDTO>())
                                              .ToList();
        }
    }
}
