/*
 * Lists all work areas with the shared work-area query. The query can run against the configured
 * kvkk database or against any connection string the caller passes.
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
    public class WorkAreaRepository : IWorkAreaRepository
    {
        public IList<WorkAreaEntity> GetAll()
        {
            // Delegates to the overload with the kvkk connection string, so both paths share one
            // query and one mapping.
            return GetAllWithConnectionString(AppConfiguration.KvkkConnectionString);
        }

        public IList<WorkAreaEntity> GetAllWithConnectionString(string connectionString)
        {
            var sql = SqlQueryGenerator.Instance.GetAllWorkAreaQuery();

            var returnValues = new List<WorkAreaEntity>();
            // The caller's string is used unchanged. A null or malformed value fails here, when
            // the SqlConnection is created or opened.
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                returnValues = conn.NQuery<WorkAreaEntity>(sql, null, buffered: true).ToList();
            }
            return returnValues;
        }
    }
}
