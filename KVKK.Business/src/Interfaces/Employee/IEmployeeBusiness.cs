/*
 * Employee look-up contract: single, batch and full reads return EmployeeLookupDTO, and a filtered
 * read returns permission grid rows.
 */
using KVKK.Business.Integration;
using KVKK.Entity.Employee;
using KVKK.Lib.Extensions;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain.Employee;
using KVKK.Objects.Domain.Permission;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace KVKK.Business.Interfaces.Employee
{
    /// <summary>
    /// Business service for employee look-ups.
    /// </summary>
    public interface IEmployeeBusiness
    {
        IList<EmployeeLookupDTO> GetByIdList(IEnumerable<string> idList);
        EmployeeLookupDTO GetById(string id);
        IList<EmployeeLookupDTO> GetAll();
        /// <summary>
        /// Its filter is the same MultiplePermissionFilterDTO that
        /// IPermissionBusiness.GetMultiplePermissionGrid takes.
        /// </summary>
        IList<MultipleAddPermissionEmployeeGridDTO> GetMultipleAddPermissionEmployeeGridList(MultiplePermissionFilterDTO filter);
    }
}
