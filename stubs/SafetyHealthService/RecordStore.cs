// Part of the safety-system stand-in: the records it holds, one row per kind and HR id, with the
// record's own id and the record as data-contract XML, in a SQLite file (Mono.Data.Sqlite).
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Mono.Data.Sqlite;

namespace SafetyHealthService
{
    public class RecordStore
    {
        private static RecordStore _instance;
        private readonly string _connectionString;
        private readonly object _lock = new object();

        public RecordStore(string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            _connectionString = "Data Source=" + file + ";Version=3;";
            Execute("CREATE TABLE IF NOT EXISTS RECORDS (KIND TEXT NOT NULL, SOURCEID TEXT NOT NULL, ID TEXT NOT NULL, DATA TEXT NOT NULL, PRIMARY KEY (KIND, SOURCEID))", null);
        }

        public static RecordStore Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        /// <summary>Stores a new record; null when the kind already holds this HR id.</summary>
        public Guid? Insert(string kind, string sourceId, object record)
        {
            lock (_lock)
            {
                if (FindRow(kind, sourceId) != null)
                    return null;
                var id = Guid.NewGuid();
                Execute("INSERT INTO RECORDS (KIND, SOURCEID, ID, DATA) VALUES (@kind, @source, @id, @data)", c =>
                {
                    Parameters(c, kind, sourceId);
                    c.Parameters.AddWithValue("@id", id.ToString());
                    c.Parameters.AddWithValue("@data", Serialize(record));
                });
                return id;
            }
        }

        /// <summary>Replaces a stored record; null when there is none.</summary>
        public Guid? Update(string kind, string sourceId, object record)
        {
            lock (_lock)
            {
                var row = FindRow(kind, sourceId);
                if (row == null)
                    return null;
                Execute("UPDATE RECORDS SET DATA = @data WHERE KIND = @kind AND SOURCEID = @source", c =>
                {
                    Parameters(c, kind, sourceId);
                    c.Parameters.AddWithValue("@data", Serialize(record));
                });
                return row.Item1;
            }
        }

        /// <summary>Removes a stored record; null when there is none.</summary>
        public Guid? Delete(string kind, string sourceId)
        {
            lock (_lock)
            {
                var row = FindRow(kind, sourceId);
                if (row == null)
                    return null;
                Execute("DELETE FROM RECORDS WHERE KIND = @kind AND SOURCEID = @source", c => Parameters(c, kind, sourceId));
                return row.Item1;
            }
        }

        /// <summary>The record's id and the record, or null.</summary>
        public Tuple<Guid, T> Find<T>(string kind, string sourceId)
        {
            var row = FindRow(kind, sourceId);
            if (row == null)
                return null;
            using (var reader = XmlReader.Create(new StringReader(row.Item2)))
                return Tuple.Create(row.Item1, (T)new DataContractSerializer(typeof(T)).ReadObject(reader));
        }

        private Tuple<Guid, string> FindRow(string kind, string sourceId)
        {
            using (var connection = new SqliteConnection(_connectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT ID, DATA FROM RECORDS WHERE KIND = @kind AND SOURCEID = @source";
                    Parameters(command, kind, sourceId);
                    using (var reader = command.ExecuteReader())
                        return reader.Read() ? Tuple.Create(Guid.Parse(reader.GetString(0)), reader.GetString(1)) : null;
                }
            }
        }

        private static void Parameters(SqliteCommand command, string kind, string sourceId)
        {
            command.Parameters.AddWithValue("@kind", kind);
            command.Parameters.AddWithValue("@source", sourceId);
        }

        private void Execute(string sql, Action<SqliteCommand> parameters)
        {
            using (var connection = new SqliteConnection(_connectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    parameters?.Invoke(command);
                    command.ExecuteNonQuery();
                }
            }
        }

        private static string Serialize(object record)
        {
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text))
                new DataContractSerializer(record.GetType()).WriteObject(writer, record);
            return text.ToString();
        }
    }
}
