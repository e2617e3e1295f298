// Stand-in for System.Data.SqlClient.SqlDataReader: reads the rows of the SQLite reader that
// SqlCommand opened, and disposes that command with it.
using System.Collections;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal sealed class SqlDataReader : DbDataReader
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _reader;

        internal SqlDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            _command = command;
            _reader = reader;
        }

        public override int Depth => _reader.Depth;
        public override int FieldCount => _reader.FieldCount;
        public override bool HasRows => _reader.HasRows;
        public override bool IsClosed => _reader.IsClosed;
        public override int RecordsAffected => _reader.RecordsAffected;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        /// <summary>
        /// Most typed getters here convert whatever the column holds, so GetInt32 on the text "12"
        /// returns 12, where the real SqlDataReader throws InvalidCastException when the column's
        /// type differs.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(_reader.GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(_reader.GetValue(ordinal));
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => _reader.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => _reader.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => _reader.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(_reader.GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(_reader.GetValue(ordinal));
        public override Type GetFieldType(int ordinal) => _reader.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => Convert.ToSingle(_reader.GetValue(ordinal));
        public override Guid GetGuid(int ordinal) => _reader.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => Convert.ToInt16(_reader.GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(_reader.GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(_reader.GetValue(ordinal));
        public override string GetName(int ordinal) => _reader.GetName(ordinal);
        public override int GetOrdinal(string name) => _reader.GetOrdinal(name);
        public override string GetString(int ordinal) => Convert.ToString(_reader.GetValue(ordinal));
        public override object GetValue(int ordinal) => _reader.GetValue(ordinal);
        public override int GetValues(object[] values) => _reader.GetValues(values);
        public override bool IsDBNull(int ordinal) => _reader.IsDBNull(ordinal);
        public override bool NextResult() => _reader.NextResult();
        public override bool Read() => _reader.Read();
        public override DataTable GetSchemaTable() => _reader.GetSchemaTable();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override void Close()
        {
            _reader.Close();
            _command.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
