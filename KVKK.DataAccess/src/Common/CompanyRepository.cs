/*
 * Reads the companies of one firm, with one query per source variant. Each call opens its own
 * connection on the kvkk connection string from AppConfiguration, takes the SQL text from the
 * shared SqlQueryGenerator instance, binds the firm code as FirmCode and closes the connection
 * before returning.
 */
using KVKK.Entity.Common;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Dapper;
using KVKK.Lib.Configuration;
using KVKK.Lib.SqlQueryGenerator;
using KVKK.Lib.Extensions;

namespace KVKK.DataAccess.Common
{
    public class CompanyRepository : ICompanyRepository
    {
        /// <summary>
        /// Returns the rows of the Dorlevel company query for the given firm, mapped to
        /// CompanyEntity.
        /// </summary>
        public IList<CompanyEntity> GetByFirmForDorlevel(int firmCode)
        {
            var sql = SqlQueryGenerator.Instance.GenerateCompanyByFirmQueryForDorlevel();

            // The empty list is replaced by the query result below, so this initial value is never
            // what reaches the caller unless the assignment is skipped by an exception.
            var returnValues = new List<CompanyEntity>();
            using (var conn = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                conn.Open();
                // The firm code is bound as text, so 42 is sent as "42". ToList runs inside the
                // using block, so every row is read before the connection is disposed.
                returnValues = conn.NQuery<CompanyEntity>(sql, new { FirmCode = firmCode.ToString() }, buffered: true).ToList();
            }
            return returnValues;
        }

        /// <summary>
        /// Same as the Dorlevel variant, using the BP query; the firm code is again passed as a
        /// string.
        /// </summary>
        public IList<CompanyEntity> GetByFirmForBP(int firmCode)
        {
            var sql = SqlQueryGenerator.Instance.GenerateCompanyByFirmQueryForBP();

            var returnValues = new List<CompanyEntity>();
            using (var conn = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                conn.Open();
                returnValues = conn.NQuery<CompanyEntity>(sql, new { FirmCode = firmCode.ToString() }, buffered: true).ToList();
            }
            return returnValues;
        }
    }
}
