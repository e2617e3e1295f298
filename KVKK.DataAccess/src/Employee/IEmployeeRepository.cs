/*
 * Declares employee reads: a single lookup by string id, a full list, and rows for the
 * multiple-add permission grid. The grid rows come in four source variants. All four grid methods
 * take the same MultiplePermissionFilterDTO and return the same grid row type.
 */
using KVKK.Entity.Employee;
using System.Collections.Generic;
using KVKK.Objects.Domain.DataGrid;
using KVKK.Objects.Domain.Employee;
using KVKK.Entity.Permission;
using KVKK.Objects.Domain.Permission;

namespace KVKK.DataAccess.Employee
{
    public interface IEmployeeRepository : IRepository
    {
        EmployeeLookupEntity GetById(string id);
        IList<EmployeeLookupEntity> GetAll();

        /// <summary>
        /// The four variants differ only by data source. The filter and the row shape are the same
        /// in each.
        /// </summary>
        IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridListForDorlevel(MultiplePermissionFilterDTO filter);
        IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridListForBP(MultiplePermissionFilterDTO filter);
        IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridListForWithoutPayroll(MultiplePermissionFilterDTO filter);
        IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridListForTigeHrWithPayroll(MultiplePermissionFilterDTO filter);
    }
}
