// Stand-in for the product's NDF management service (not in the repo): its SQLite store.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace NDF.ManagementService
{
    /// <summary>
    /// The service's data in one SQLite file: projects and their pages, menu trees, servers, user
    /// groups, NDF users (each tied to an SSO user) and the groups' menu rights. DeployFolder holds
    /// the unpacked files of each published project.
    /// </summary>
    public class NdfStore
    {
        private const string Schema = @"
CREATE TABLE IF NOT EXISTS Projects (Id INTEGER PRIMARY KEY AUTOINCREMENT, ProjectName TEXT NOT NULL UNIQUE COLLATE NOCASE,
    DisplayName TEXT, ProjectCode TEXT, ProjectType INTEGER NOT NULL, IsActive INTEGER NOT NULL, Enable32bit INTEGER NOT NULL);
CREATE TABLE IF NOT EXISTS ProjectPages (ProjectId INTEGER NOT NULL, Page TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS Menus (Id INTEGER PRIMARY KEY AUTOINCREMENT, ProjectId INTEGER NOT NULL, ParentId INTEGER,
    IsFolder INTEGER NOT NULL, DisplayName TEXT, Description TEXT, Ord INTEGER, Url TEXT, Root TEXT);
CREATE TABLE IF NOT EXISTS Servers (HostName TEXT PRIMARY KEY COLLATE NOCASE, IISVersion INTEGER NOT NULL, Is32Bit INTEGER NOT NULL);
CREATE TABLE IF NOT EXISTS UserGroups (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL, Description TEXT);
CREATE TABLE IF NOT EXISTS Users (Id INTEGER PRIMARY KEY AUTOINCREMENT, SsoUserId INTEGER UNIQUE, Name TEXT, Description TEXT);
CREATE TABLE IF NOT EXISTS GroupUsers (GroupId INTEGER NOT NULL, UserId INTEGER NOT NULL, PRIMARY KEY (GroupId, UserId));
CREATE TABLE IF NOT EXISTS MenuRights (MenuId INTEGER NOT NULL, GroupId INTEGER NOT NULL, PRIMARY KEY (MenuId, GroupId));";

        private readonly string _connectionString;

        public string DeployFolder { get; private set; }

        public NdfStore(string databaseFile, string deployFolder)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(databaseFile)));
            // Enlist=N: the store keeps its own writes, whatever ambient transaction the caller has.
            _connectionString = "Data Source=" + databaseFile + ";Version=3;Enlist=N";
            DeployFolder = deployFolder;
            Execute(Schema);
        }

        public int Execute(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
                return command.ExecuteNonQuery();
        }

        /// <summary>Runs an INSERT and gives the new row's id.</summary>
        public int Insert(string sql, params object[] args)
        {
            using (var connection = Open())
            {
                using (var command = Command(connection, sql, args)) command.ExecuteNonQuery();
                using (var command = Command(connection, "SELECT last_insert_rowid()")) return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        public object Scalar(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            {
                var value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        public List<T> Query<T>(string sql, Func<IDataRecord, T> map, params object[] args)
        {
            var list = new List<T>();
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read()) list.Add(map(reader));
            }
            return list;
        }

        private SqliteConnection Open()
        {
            var connection = new SqliteConnection(_connectionString);
            connection.Open();
            return connection;
        }

        /// <summary>The arguments are the parameters @p0, @p1, ... of the statement.</summary>
        private static SqliteCommand Command(SqliteConnection connection, string sql, params object[] args)
        {
            var command = new SqliteCommand(sql, connection);
            for (var i = 0; i < args.Length; i++)
                command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return command;
        }
    }
}
