/*
 * Static helpers that run generic create, read, update and delete operations against the KVKK SQL
 * Server database. Each method asks SqlQueryGenerator.Instance for SQL text and, where needed, a
 * DynamicParameters object. It then opens a new SqlConnection from
 * AppConfiguration.KvkkConnectionString, runs the command through Dapper or the NQuery extension,
 * and disposes the connection before returning. No connection or transaction is shared between
 * calls, so each call is its own round trip. Save and Update first stamp the entity with user,
 * time and work area, so those values reach the generated parameters.
 */
using Dapper;
using KVKK.Entity;
using KVKK.Lib.Configuration;
using KVKK.Lib.Extensions;
using KVKK.Lib.SqlQueryGenerator;
using KVKK.Objects.Domain;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace KVKK.DataAccess
{
    public class BaseDAO
    {
        #region Generic DAO

        /// <summary>
        /// Id si verilen nesneyi getirir
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T Get<T>(object id) where T : KVKKEntity
        {
            // The query text and its parameters are built separately, and the parameters carry the
            // id value.
            string query = SqlQueryGenerator.Instance.GenerateGetQuery<T>();
            DynamicParameters parameters = SqlQueryGenerator.Instance.GenerateGetQueryParameters<T>(id);

            IList<T> list = new List<T>();
            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                sqlConnection.Open();
                // Rows are materialized with ToList while the connection is still open, because
                // the using block disposes the connection right after.
                list = sqlConnection.NQuery<T>(query, parameters, null, true).ToList();
            }
            // Returns default(T), which is null for this class constraint, when no row matches; if
            // several rows come back, only the first is kept.
            return list.FirstOrDefault();
        }


        /// <summary>
        /// Tüm kayıtları getirir
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IList<T> GetAll<T>() where T : KVKKEntity
        {
            string query = SqlQueryGenerator.Instance.GenerateGetAllQuery<T>();

            IList<T> list = new List<T>();
            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                sqlConnection.Open();
                // Reads the whole table with no filter or paging; an empty table gives an empty
                // list, not null.
                list = sqlConnection.NQuery<T>(query).ToList();
            }
            return list;
        }

        /// <summary>
        /// Verilen Expression a göre nesne getirir
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static IList<T> GetByExpression<T>(System.Linq.Expressions.Expression<Func<T, bool>> expression) where T : KVKKEntity
        {
            // The expression becomes part of the query text itself, and no parameter object is
            // passed to NQuery below, so the generated SQL has to stand alone.
            string query = SqlQueryGenerator.Instance.GenerateGetByExpressionQuery(expression);

            IList<T> list = new List<T>();
            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                sqlConnection.Open();
                list = sqlConnection.NQuery<T>(query).ToList();
            }
            return list;
        }

        /// <summary>
        /// Nesneyi kaydeder
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static int Save(KVKKEntity entity)
        {
            // Stamps are set before the insert query and parameters are generated, so the
            // generator reads the new InsertUser and InsertDate; UserModel.CurrentUser must be
            // non-null here or the property access throws.
            if (entity is IHaveStamp)
            {
                (entity as IHaveStamp).InsertUser = UserModel.CurrentUser.UserName;
                (entity as IHaveStamp).InsertDate = DateTime.Now;
            }

            // Any WorkArea already on the entity is replaced by the configured one.
            if (entity is IHaveWorkArea)
            {
                (entity as IHaveWorkArea).WorkArea = AppConfiguration.WorkArea;
            }


            string query = SqlQueryGenerator.Instance.GenerateInsertQuery(entity);
            DynamicParameters parameters = SqlQueryGenerator.Instance.GenerateInsertQueryParameters(entity);

            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                sqlConnection.Open();
                // Single expects exactly one row back, the int the insert query returns; zero or
                // several rows throw InvalidOperationException.
                return sqlConnection.NQuery<int>(query, parameters).Single();
            }
        }


        /// <summary>
        /// Nesneyi update eder
        /// </summary>
        /// <param name="entity"></param>
        public static void Update(KVKKEntity entity)
        {
            // Only UpdateUser and UpdateDate are set here; the insert stamps already on the entity
            // are sent as they are.
            if (entity is IHaveStamp)
            {
                (entity as IHaveStamp).UpdateUser = UserModel.CurrentUser.UserName;
                (entity as IHaveStamp).UpdateDate = DateTime.Now;
            }

            if (entity is IHaveWorkArea)
            {
                (entity as IHaveWorkArea).WorkArea = AppConfiguration.WorkArea;
            }

            string query = SqlQueryGenerator.Instance.GenerateUpdateQuery(entity);
            DynamicParameters parameters = SqlQueryGenerator.Instance.GenerateUpdateQueryParameters(entity);

            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                sqlConnection.Open();
                sqlConnection.Execute(query, parameters);
            }
        }


        /// <summary>
        /// Nesneyi siler
        /// </summary>
        /// <param name="entity"></param>
        public static void Delete(KVKKEntity entity)
        {
            string query = SqlQueryGenerator.Instance.GenerateDeleteQuery(entity);
            DynamicParameters parameters = SqlQueryGenerator.Instance.GenerateDeleteQueryParameters(entity);

            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                sqlConnection.Open();
                sqlConnection.Execute(query, parameters);
            }
        }

        /// <summary>
        /// Tüm kayıtları siler
        /// </summary>
        /// <param name="entity"></param>
        public static void DeleteAll(KVKKEntity entity)
        {
            // The statement runs with no parameters; the entity is used only by the generator to
            // build the query text.
            string query = SqlQueryGenerator.Instance.GenerateDeleteAllQuery(entity);

            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                sqlConnection.Open();
                sqlConnection.Execute(query, null);
            }
        }

        /// <summary>
        /// db connection test eder
        /// </summary>
        public static bool TestConnection()
        {
            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                try
                {
                    // Any exception from Open is caught and reported as false; the using block
                    // still disposes the connection on that early return.
                    sqlConnection.Open();
                }
                catch (Exception)
                {
                    return false;
                }

            }
            return true;
        }

        #endregion
    }
}
