/*
 * Reads and writes permission records, builds the permission grids, and overwrites stored personal
 * data with a mask. Simple reads and writes go through BaseDAO. Custom reads take SQL text from
 * the SqlQueryGenerator singleton and run it on a new connection to the configured database on
 * every call. The grid methods start from a base query and let the generator append filter clauses
 * to a shared StringBuilder before running it; they log any exception and return an empty list.
 * The anonymising path walks every table column of a DataPlaceholderModel, builds either one
 * update or one update per matching row, and runs them with a mask parameter.
 */
using Dapper;
using KVKK.Entity.Permission;
using KVKK.Lib.Configuration;
using KVKK.Lib.Extensions;
using KVKK.Lib.Logger;
using KVKK.Lib.SqlQueryGenerator;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Permission;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace KVKK.DataAccess.Permission
{
    public class PermissionRepository : IPermissionRepository
    {
        #region Get By Property Name
        public PermissionEntity GetById(int id)
        {
            return BaseDAO.Get<PermissionEntity>(id);
        }
        #endregion

        #region Get By Custom Query
        /// <summary>
        /// Passes the employee and model ids as parameters. When several rows match, the first is
        /// returned; when none match, the result is null.
        /// </summary>
        public PermissionEntity Get(string employeeId, int modelId)
        {
            string query = SqlQueryGenerator.Instance.GenerateGetPermissionByEmployeeIdAndModelIdQuery();
            IList<PermissionEntity> result = new List<PermissionEntity>();
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                result = connection.NQuery<PermissionEntity>(query, new { EmployeeId = employeeId, ModelId = modelId }).ToList();
            }
            return result.FirstOrDefault();
        }

        /// <summary>
        /// The generated query is read as a single int. With no row, FirstOrDefault gives 0, so
        /// only a positive value means true, and 0 or a negative value means false.
        /// </summary>
        public bool Exists(string employeeId, int modelId)
        {
            string query = SqlQueryGenerator.Instance.GeneratePermissionExistsByEmployeeIdAndModelIdQuery();
            int result = 0;
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                result = connection.NQuery<int>(query, new { EmployeeId = employeeId, ModelId = modelId }).FirstOrDefault();
            }
            return result > 0 ? true : false;
        }
        #endregion

        #region Get All
        public IList<PermissionEntity> GetAll()
        {
            return BaseDAO.GetAll<PermissionEntity>();
        }
        #endregion

        #region Get By Expression
        /// <summary>
        /// The lambda is handed to BaseDAO as an expression, so BaseDAO decides how it becomes a
        /// query.
        /// </summary>
        public IList<PermissionEntity> GetByEmployeeId(string employeeId)
        {
            return BaseDAO.GetByExpression<PermissionEntity>(i => i.EmployeeId == employeeId);
        }
        #endregion

        #region Save, Update, Delete
        public int Save(PermissionEntity entity)
        {
            return BaseDAO.Save(entity);
        }

        public void Update(PermissionEntity entity)
        {
            BaseDAO.Update(entity);
        }

        public void Delete(PermissionEntity entity)
        {
            BaseDAO.Delete(entity);
        }
        #endregion

        #region Get Permission Anonym Grid
        /// <summary>
        /// The base query goes into a StringBuilder, then the common filter step and the Dorlevel
        /// filter step append to it in that order, so the variant clauses follow the common ones.
        /// Any exception, including one from a filter step, is logged and swallowed and the initial
        /// empty list is returned, so an empty result alone does not show that no rows matched.
        /// </summary>
        public IList<PermissionAnonymGridEntity> GetPermissionAnonymGridForDorlevel(PermissionFilterDTO permissionFilter)
        {
            string query = SqlQueryGenerator.Instance.GeneratePermissionAnonymGridQueryForDorlevel();
            IList<PermissionAnonymGridEntity> result = new List<PermissionAnonymGridEntity>();
            var sb = new StringBuilder(query);

            try
            {
                SqlQueryGenerator.Instance.ArrangeCommonFiltersForPermissionFilterDTO(permissionFilter, sb);
                SqlQueryGenerator.Instance.ArrangeFiltersForPermissionFilterDTOForDorlevel(permissionFilter, sb);

                using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
                {
                    connection.Open();
                    // The finished text runs with no parameter object, so any filter value must
                    // already be part of the text the generator appended.
                    result = connection.NQuery<PermissionAnonymGridEntity>(sb.ToString()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }

            return result;
        }
        /// <summary>
        /// Uses the same Dorlevel base query and filter steps as the method above, so both return
        /// the same rows for the same filter.
        /// </summary>
        public IList<PermissionAnonymGridEntity> GetPermissionAnonymGridForDorlevelHrWithPayroll(PermissionFilterDTO permissionFilter)
        {
            string query = SqlQueryGenerator.Instance.GeneratePermissionAnonymGridQueryForDorlevel();
            IList<PermissionAnonymGridEntity> result = new List<PermissionAnonymGridEntity>();
            var sb = new StringBuilder(query);

            try
            {
                SqlQueryGenerator.Instance.ArrangeCommonFiltersForPermissionFilterDTO(permissionFilter, sb);
                SqlQueryGenerator.Instance.ArrangeFiltersForPermissionFilterDTOForDorlevel(permissionFilter, sb);

                using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
                {
                    connection.Open();
                    result = connection.NQuery<PermissionAnonymGridEntity>(sb.ToString()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }

            return result;
        }
        /// <summary>
        /// Same shape as the Dorlevel grid, with the BP base query and the BP filter step.
        /// </summary>
        public IList<PermissionAnonymGridEntity> GetPermissionAnonymGridForBP(PermissionFilterDTO permissionFilter)
        {
            string query = SqlQueryGenerator.Instance.GeneratePermissionAnonymGridQueryForBP();
            IList<PermissionAnonymGridEntity> result = new List<PermissionAnonymGridEntity>();
            var sb = new StringBuilder(query);

            try
            {
                SqlQueryGenerator.Instance.ArrangeCommonFiltersForPermissionFilterDTO(permissionFilter, sb);
                SqlQueryGenerator.Instance.ArrangeFiltersForPermissionFilterDTOForBP(permissionFilter, sb);

                using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
                {
                    connection.Open();
                    result = connection.NQuery<PermissionAnonymGridEntity>(sb.ToString()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }

            return result;
        }
        /// <summary>
        /// Takes its base query from the TigerHr-with-payroll generator method, but appends the BP
        /// filter step after the common one.
        /// </summary>
        public IList<PermissionAnonymGridEntity> GeneratePermissionAnonymGridForTigerHrWithPayroll(PermissionFilterDTO permissionFilter)
        {
            string query = SqlQueryGenerator.Instance.GeneratePermissionAnonymGridQueryForTigerHrWithPayroll();
            IList<PermissionAnonymGridEntity> result = new List<PermissionAnonymGridEntity>();
            var sb = new StringBuilder(query);

            try
            {
                SqlQueryGenerator.Instance.ArrangeCommonFiltersForPermissionFilterDTO(permissionFilter, sb);
                SqlQueryGenerator.Instance.ArrangeFiltersForPermissionFilterDTOForBP(permissionFilter, sb);

                using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
                {
                    connection.Open();
                    result = connection.NQuery<PermissionAnonymGridEntity>(sb.ToString()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }

            return result;
        }
        /// <summary>
        /// Common filters first, then the without-payroll filter step; errors are logged and give
        /// an empty list.
        /// </summary>
        public IList<PermissionAnonymGridEntity> GetPermissionAnonymGridForWithoutPayroll(PermissionFilterDTO permissionFilter)
        {
            string query = SqlQueryGenerator.Instance.GeneratePermissionAnonymGridQueryForWithoutPayroll();
            IList<PermissionAnonymGridEntity> result = new List<PermissionAnonymGridEntity>();
            var sb = new StringBuilder(query);

            try
            {
                SqlQueryGenerator.Instance.ArrangeCommonFiltersForPermissionFilterDTO(permissionFilter, sb);
                SqlQueryGenerator.Instance.ArrangeFiltersForPermissionFilterDTOForWithoutPayroll(permissionFilter, sb);

                using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
                {
                    connection.Open();
                    result = connection.NQuery<PermissionAnonymGridEntity>(sb.ToString()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Unlike the anonym grids, only the variant filter step is applied and there is no common
        /// filter step. Errors are logged and an empty list is returned.
        /// </summary>
        public IList<MultiplePermissionGridEntity> GetMultiplePermissionGridForDorlevel(MultiplePermissionFilterDTO permissionFilter)
        {
            string query = SqlQueryGenerator.Instance.GenerateMultiplePermissionGridQueryForDorlevel();
            List<MultiplePermissionGridEntity> result = new List<MultiplePermissionGridEntity>();
            var sb = new StringBuilder(query);

            try
            {
                SqlQueryGenerator.Instance.ArrangeFiltersForMultiplePermissionFilterDTOForDorlevel(permissionFilter, sb);

                using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
                {
                    connection.Open();
                    result = connection.NQuery<MultiplePermissionGridEntity>(sb.ToString()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }

            return result;
        }
        public IList<MultiplePermissionGridEntity> GetMultiplePermissionGridForBP(MultiplePermissionFilterDTO permissionFilter)
        {
            string query = SqlQueryGenerator.Instance.GenerateMultiplePermissionGridQueryForBP();
            List<MultiplePermissionGridEntity> result = new List<MultiplePermissionGridEntity>();
            var sb = new StringBuilder(query);

            try
            {
                SqlQueryGenerator.Instance.ArrangeFiltersForMultiplePermissionFilterDTOForBP(permissionFilter, sb);

                using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
                {
                    connection.Open();
                    result = connection.NQuery<MultiplePermissionGridEntity>(sb.ToString()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }

            return result;
        }
        /// <summary>
        /// Applies the BP multiple-permission filter step to the TigeHr-with-payroll base query.
        /// </summary>
        public IList<MultiplePermissionGridEntity> GetMultiplePermissionGridForTigeHrWithPayroll(MultiplePermissionFilterDTO permissionFilter)
        {
            string query = SqlQueryGenerator.Instance.GenerateMultiplePermissionGridQueryForTigeHrWithPayroll();
            List<MultiplePermissionGridEntity> result = new List<MultiplePermissionGridEntity>();
            var sb = new StringBuilder(query);

            try
            {
                SqlQueryGenerator.Instance.ArrangeFiltersForMultiplePermissionFilterDTOForBP(permissionFilter, sb);

                using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
                {
                    connection.Open();
                    result = connection.NQuery<MultiplePermissionGridEntity>(sb.ToString()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }

            return result;
        }
        /// <summary>
        /// Without-payroll base query plus its own filter step, with the same logging and
        /// empty-list fallback.
        /// </summary>
        public IList<MultiplePermissionGridEntity> GetMultiplePermissionGridForWithoutPayroll(MultiplePermissionFilterDTO permissionFilter)
        {
            string query = SqlQueryGenerator.Instance.GenerateMultiplePermissionGridQueryForWithoutPayroll();
            List<MultiplePermissionGridEntity> result = new List<MultiplePermissionGridEntity>();
            var sb = new StringBuilder(query);

            try
            {
                SqlQueryGenerator.Instance.ArrangeFiltersForMultiplePermissionFilterDTOForWithoutPayroll(permissionFilter, sb);

                using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
                {
                    connection.Open();
                    result = connection.NQuery<MultiplePermissionGridEntity>(sb.ToString()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }

            return result;
        }
        #endregion

        #region Make Anonymous
        /// <summary>
        /// Handles each entry of TableColumnModelList in turn, with the same mask and the
        /// model-level column type for all. Each entry opens its own connection. An exception from
        /// one entry stops the loop, and entries handled before it stay updated.
        /// </summary>
        public void MakeAnonymous(string employeeId, object mask, DataPlaceholderModel model)
        {
            foreach (TableColumnModel tableColumnModel in model.TableColumnModelList)
            {
                MakeAnonymous(employeeId, mask, tableColumnModel, model.ColumnType);
            }
        }

        /// <summary>
        /// The query list and the parameters must agree on UpdateSeparately. Separate queries carry
        /// their row key as literal text, so their parameters hold only the mask. The single query
        /// also receives the employee id.
        /// </summary>
        private void MakeAnonymous(string employeeId, object mask, TableColumnModel tableColumnModel, DbType columnType)
        {
            IList<string> queryList = GetMakeAnonymousQueryList(employeeId, tableColumnModel);
            DynamicParameters parameters = GetMakeAnonymousQueryParameters(employeeId, mask, columnType, tableColumnModel.UpdateSeparately);

            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                // Every query reuses the same DynamicParameters object on one open connection and
                // runs in list order.
                foreach (string query in queryList)
                {
                    connection.NExecute(query, parameters);
                }
            }
        }

        private IList<string> GetMakeAnonymousQueryList(string employeeId, TableColumnModel tableColumnModel)
        {
            // UpdateSeparately chooses one update per row, keyed on the table's primary key, in
            // place of a single update driven by the model's where clause.
            if (tableColumnModel.UpdateSeparately)
            {
                return GenerateMakeAnonymousSeparateQueryList(employeeId, tableColumnModel);
            }
            else
            {
                string query = SqlQueryGenerator.Instance.GenerateMakeAnonymousQuery(tableColumnModel);
                return new List<string> { query };
            }
        }

        private DynamicParameters GetMakeAnonymousQueryParameters(string employeeId, object mask, DbType columnType, bool updateSeparately)
        {
            if (updateSeparately)
            {
                return SqlQueryGenerator.Instance.GenerateMakeAnonymousSeperateQueryParameters(mask, columnType);
            }
            else
            {
                return SqlQueryGenerator.Instance.GenerateMakeAnonymousQueryParameters(employeeId, mask, columnType);
            }
        }

        /// <summary>
        /// Looks up the primary key column and fetches the key of every row that the model's where
        /// clause matches for this employee. It then builds one update per key, with a where clause
        /// of the form Key = N'value'. Single quotes in a key are doubled, so a key a'b becomes
        /// N'a''b'. For three matching rows the list holds the generated queries for three
        /// one-element model lists, in row order. With no match the list is empty and nothing is
        /// updated.
        /// </summary>
        private IList<string> GenerateMakeAnonymousSeparateQueryList(string employeeId, TableColumnModel tableColumnModel)
        {
            var queryList = new List<string>();
            string pkColumnName = GetPKColumnName(tableColumnModel.TableName);
            var pkValueList = GetPKValueList(employeeId, tableColumnModel, pkColumnName);
            foreach (string pkValue in pkValueList)
            {
                TableColumnModel model = new TableColumnModel
                {
                    TableName = tableColumnModel.TableName,
                    ColumnName = tableColumnModel.ColumnName,
                    AnonymousQueryWhereClause = string.Format("{0} = N'{1}'", pkColumnName, pkValue.Replace("'", "''"))
                };
                IList<string> queryList_2 = SqlQueryGenerator.Instance.GenerateMakeAnonymousQueryList(new List<TableColumnModel> { model });
                queryList.AddRange(queryList_2);
            }
            return queryList;
        }

        private IList<string> GetPKValueList(string employeeId, TableColumnModel tableColumnModel, string pkColumnName)
        {
            string query = string.Format("SELECT [{0}] FROM {1} WHERE {2}",
                pkColumnName, tableColumnModel.TableName, tableColumnModel.AnonymousQueryWhereClause);
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("EmployeeId", employeeId);
            List<string> result = new List<string>();
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                result = connection.NQuery<string>(query, parameters).ToList();
            }
            return result;
        }

        /// <summary>
        /// Returns null when the generated query yields no row, because FirstOrDefault overwrites
        /// the initial empty string.
        /// </summary>
        private string GetPKColumnName(string tableName)
        {
            string query = SqlQueryGenerator.Instance.GeneratePKColumnNameQuery(tableName);
            string result = string.Empty;
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                result = connection.NQuery<string>(query).FirstOrDefault();
            }
            return result;
        }
        #endregion

        #region GetAnonymousMask
        /// <summary>
        /// Runs the first-not-null query built from the model and returns the first value as a
        /// string. With no row the result is null, not the empty string it starts as.
        /// </summary>
        public string GetAnonymousMask(FirstItemModel firstItemModel)
        {
            string query = SqlQueryGenerator.Instance.GenerateGetFirstNotNullQuery(firstItemModel);
            string result = string.Empty;
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                result = connection.NQuery<string>(query).FirstOrDefault();
            }

            return result;
        }
        #endregion

        #region Logging
        /// <summary>
        /// Any failure while saving the log entry is logged and swallowed, so the caller goes on
        /// whether or not the entry was stored.
        /// </summary>
        public void SaveLog(PermissionLogEntity entity)
        {
            try
            {
                BaseDAO.Save(entity);
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
            }
        }
        #endregion
    }
}
