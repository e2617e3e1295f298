/*
 * Lists firms from three source variants, named Dorlevel, BP and Logo. Each method follows the
 * same steps: it takes the variant's SQL from the shared SqlQueryGenerator instance, opens a
 * connection on the kvkk connection string, materializes the rows into a list and disposes the
 * connection. The methods differ only in the query generator call, and none of them takes
 * parameters.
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
    public class FirmRepository : IFirmRepository
    {      
        /// <summary>
        /// Lists firms from the Dorlevel source via the kvkk connection, fully buffered before the
        /// connection closes.
        /// </summary>
        public IList<FirmEntity> GetAllForDorlevel()
        {
            var sql = SqlQueryGenerator.Instance.GenerateFirmQueryForDorlevel();

            var returnValues = new List<FirmEntity>();
            using (var conn = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                conn.Open();
                // These queries have no parameters, so null is passed instead of an argument
                // object.
                returnValues = conn.NQuery<FirmEntity>(sql, null, buffered: true).ToList();
            }
            return returnValues;
        }
        /// <summary>
        /// Same as GetAllForDorlevel but with the BP query.
        /// </summary>
        public IList<FirmEntity> GetAllForBP()
        {
            var sql = SqlQueryGenerator.Instance.GenerateFirmQueryForBP();

            var returnValues = new List<FirmEntity>();
            using (var conn = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                conn.Open();
                // ToList completes here, inside the using block, because enumerating after the
                // connection is disposed would have no open connection to read from.
                returnValues = conn.NQuery<FirmEntity>(sql, null, buffered: true).ToList();
            }
            return returnValues;
        }
        /// <summary>
        /// Same as GetAllForDorlevel but with the Logo query.
        /// </summary>
        public IList<FirmEntity> GetAllForLogo()
        {
            var sql = SqlQueryGenerator.Instance.GenerateFirmQueryForLogo();

            var returnValues = new List<FirmEntity>();
            using (var conn = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                conn.Open();
                // Each of the three methods opens its own connection per call, so calls do not
                // share connection state with each other.
                returnValues = conn.NQuery<FirmEntity>(sql, null, buffered: true).ToList();
            }
            return returnValues;
        }
    }
}
