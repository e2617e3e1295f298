/*
 * Manages the version table and its rows. VersionTableExists and CreateVersionTable check for and
 * build the table with queries from SqlQueryGenerator. Save, GetAll and GetLatest go through
 * BaseDAO and need that table to exist.
 */
using Dapper;
using KVKK.Entity.File;
using KVKK.Lib.Configuration;
using KVKK.Lib.SqlQueryGenerator;
using KVKK.Objects.Domain;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using KVKK.Lib.Extensions;

namespace KVKK.DataAccess.Version
{
    public class VersionRepository : IVersionRepository, IRepository
    {
        /// <summary>
        /// Version tablosu var mı kontrolü
        /// </summary>
        public bool VersionTableExists()
        {
            string query = SqlQueryGenerator.Instance.VersionTableExistsQuery();
            int tableCount = 0;
            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                sqlConnection.Open();
                // The query result is read as a single int count; FirstOrDefault yields 0 when no
                // row comes back, which reports the table as missing.
                tableCount = sqlConnection.NQuery<int>(query).FirstOrDefault();

            }
            return tableCount > 0;
        }

        /// <summary>
        /// Version tablosunu oluşturur
        /// </summary>
        public void CreateVersionTable()
        {
            string query = SqlQueryGenerator.Instance.CreateVersionTableQuery();

            using (SqlConnection sqlConnection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                sqlConnection.Open();
                // No result is read and no parameters are passed.
                sqlConnection.NExecute(query);
            }
        }

        /// <summary>
        /// Verilen version entity'sini kaydeder
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Save(VersionEntity entity)
        {
            return BaseDAO.Save(entity);
        }

        /// <summary>
        /// Tüm kayıtları getirir
        /// </summary>
        /// <returns></returns>
        public IList<VersionEntity> GetAll()
        {
            return BaseDAO.GetAll<VersionEntity>();
        }

        /// <summary>
        /// Son version bilgisini getirir
        /// </summary>
        /// <returns></returns>
        public VersionEntity GetLatest()
        {
            // Loads every version row and sorts them in memory by Version in descending order, so
            // the highest Version wins rather than the latest insert; returns null for an empty
            // table.
            return GetAll().OrderByDescending(i => i.Version).FirstOrDefault();
        }
    }
}
