/*
 * Checks logins and rights against the kvkk database with Dapper. The valid-user methods look up a
 * user by encrypted username and password and return that user's ID, or 0 when there is none. The
 * right methods run a count query and return true for any positive count. Connections are not
 * opened explicitly, and Dapper opens and closes a closed connection around each query.
 */
using Dapper;
using KVKK.Entity;
using KVKK.Lib.Configuration;
using KVKK.Lib.SqlQueryGenerator;
using System.Data.SqlClient;

namespace KVKK.DataAccess.Login
{
    public class LoginRepository : ILoginRepository
    {
        public int IsSsoUserValid(string encUsername, string encPassword)
        {
            var sql = SqlQueryGenerator.Instance.IsSsoUserValidQuery();
            using (var conn = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                // QuerySingleOrDefault gives null for no rows and throws for more than one. A row
                // whose ID is 0 or below is also treated as no user.
                UserEntity user = conn.QuerySingleOrDefault<UserEntity>(sql, new { Username = encUsername, Password = encPassword });
                if (user != null && user.ID > 0)
                {
                    return user.ID;
                }
            }
            // Callers should read 0 as an invalid login, since no real user ID is returned unless
            // it is positive.
            return 0;
        }
        public bool IsSsoUserHasRight(int ssouserid, int moduleNumber, int programNumber)
        {
            var sql = SqlQueryGenerator.Instance.IsSsoUserHasRightQuery();
            using (var conn = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                // QuerySingle expects exactly one row, so the query must always yield one count. A
                // count of 0 means the user lacks the right for that module and program.
                var count = conn.QuerySingle<int>(sql, new { SSOUserId = ssouserid, Module = moduleNumber, Program = programNumber });
                if (count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        public int IsBPUserValid(string encUsername, string encPassword)
        {
            var sql = SqlQueryGenerator.Instance.IsBPUserValidQuery();
            using (var conn = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                UserEntity user = conn.QuerySingleOrDefault<UserEntity>(sql, new { Username = encUsername, Password = encPassword });
                if (user != null && user.ID > 0)
                {
                    return user.ID;
                }
            }
            return 0;
        }

        public bool IsBPUserHasRight(int userid)
        {
            var sql = SqlQueryGenerator.Instance.IsBPUserHasRightQuery();
            using (var conn = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                // Same count check as the SSO variant, keyed only by the user id.
                var count = conn.QuerySingle<int>(sql, new { UserId = userid });
                if (count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
