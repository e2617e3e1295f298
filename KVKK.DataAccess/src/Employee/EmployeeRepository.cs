/*
 * Reads employee lookup rows and the employee grids used when adding a permission to several
 * employees at once. Single-row and full-table reads go through BaseDAO. Each grid method asks the
 * SqlQueryGenerator singleton for a query built from the filter, runs it on a new connection to
 * the configured database and returns the rows as a list. The four grid methods differ only in
 * which generator method builds the query.
 */
using Dapper;
using KVKK.Entity.Employee;
using KVKK.Entity.Permission;
using KVKK.Lib.Configuration;
using KVKK.Lib.Extensions;
using KVKK.Lib.SqlQueryGenerator;
using KVKK.Objects.Domain.Permission;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace KVKK.DataAccess.Employee
{
    public class EmployeeRepository : IEmployeeRepository
    {
        public EmployeeLookupEntity GetById(string id)
        {
            return BaseDAO.Get<EmployeeLookupEntity>(id);
        }

        public IList<EmployeeLookupEntity> GetAll()
        {
            return BaseDAO.GetAll<EmployeeLookupEntity>();
        }

        #region Multiple Add Permission
        /// <summary>
        /// The whole query text, filters included, comes from the generator, and NQuery gets no
        /// parameter object. There is no try/catch here, so a failed connection or query throws to
        /// the caller instead of giving an empty list.
        /// </summary>
        public IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridListForDorlevel(MultiplePermissionFilterDTO filter)
        {
            string query = SqlQueryGenerator.Instance.GenerateMultipleAddPermissionEmployeeGridListQueryForDorlevel(filter);
            List<MultipleAddPermissionEmployeeGridEntity> result = new List<MultipleAddPermissionEmployeeGridEntity>();
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                // ToList runs inside the using block so every row is read before the connection is
                // disposed. The empty list made above is always replaced on success.
                result = connection.NQuery<MultipleAddPermissionEmployeeGridEntity>(query).ToList();
            }
            return result;
        }

        /// <summary>
        /// Same flow as the Dorlevel variant, with the BP query.
        /// </summary>
        public IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridListForBP(MultiplePermissionFilterDTO filter)
        {
            string query = SqlQueryGenerator.Instance.GenerateMultipleAddPermissionEmployeeGridListQueryForBP(filter);
            List<MultipleAddPermissionEmployeeGridEntity> result = new List<MultipleAddPermissionEmployeeGridEntity>();
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                result = connection.NQuery<MultipleAddPermissionEmployeeGridEntity>(query).ToList();
            }
            return result;
        }

        /// <summary>
        /// Same flow, with the TigeHr-with-payroll query.
        /// </summary>
        public IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridListForTigeHrWithPayroll(MultiplePermissionFilterDTO filter)
        {
            string query = SqlQueryGenerator.Instance.GenerateMultipleAddPermissionEmployeeGridListQueryForTigeHrWithPayroll(filter);
            List<MultipleAddPermissionEmployeeGridEntity> result = new List<MultipleAddPermissionEmployeeGridEntity>();
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                result = connection.NQuery<MultipleAddPermissionEmployeeGridEntity>(query).ToList();
            }
            return result;
        }

        /// <summary>
        /// Same flow, with the without-payroll query.
        /// </summary>
        public IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridListForWithoutPayroll(MultiplePermissionFilterDTO filter)
        {
            string query = SqlQueryGenerator.Instance.GenerateMultipleAddPermissionEmployeeGridListQueryForWithoutPayroll(filter);
            List<MultipleAddPermissionEmployeeGridEntity> result = new List<MultipleAddPermissionEmployeeGridEntity>();
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                result = connection.NQuery<MultipleAddPermissionEmployeeGridEntity>(query).ToList();
            }
            return result;
        }
        #endregion
    }
}
