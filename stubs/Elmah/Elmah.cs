// Stand-in for ELMAH (elmah.corelibrary, not served here): Error, the ErrorLog chosen by the
// <elmah><errorLog type="..." .../></elmah> section, and SqlErrorLog writing ELMAH_Error rows
// through System.Data.SqlClient.
using System;
using System.Collections;
using System.Configuration;
using System.Data.SqlClient;
using System.Web;

namespace Elmah
{
    public class Error
    {
        public Error(Exception e)
        {
            Exception = e;
            // A null exception throws NullReferenceException here in this stub, while ELMAH's own
            // Error constructor throws ArgumentNullException.
            Type = e.GetType().FullName;
            Message = e.Message;
            Source = e.Source;
            Detail = e.ToString();
            Time = DateTime.Now;
            HostName = Environment.MachineName;
        }

        public Exception Exception { get; }
        public string HostName { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public string Source { get; set; }
        public string Detail { get; set; }
        public string User { get; set; } = "";
        public int StatusCode { get; set; }
        public DateTime Time { get; set; }
    }

    public abstract class ErrorLog
    {
        private static ErrorLog _default;

        public string ApplicationName { get; set; } = "/";

        public abstract string Log(Error error);

        /// <summary>
        /// The log named by the elmah/errorLog section (a SingleTagSectionHandler): its type is
        /// made with the section's attributes, as ELMAH does; null when no log is configured.
        /// </summary>
        public static ErrorLog GetDefault(HttpContext context)
        {
            if (_default != null) return _default;
            // With no errorLog section this stub gives null, while ELMAH falls back to an
            // in-memory error log.
            if (!(ConfigurationManager.GetSection("elmah/errorLog") is IDictionary config)) return null;
            var type = System.Type.GetType((string)config["type"], true);
            return _default = (ErrorLog)Activator.CreateInstance(type, config);
        }
    }

    public class SqlErrorLog : ErrorLog
    {
        private readonly string _connectionString;

        public SqlErrorLog(IDictionary config)
        {
            var name = config["connectionStringName"] as string;
            _connectionString = name != null ? ConfigurationManager.ConnectionStrings[name]?.ConnectionString : config["connectionString"] as string;
            if (string.IsNullOrEmpty(_connectionString))
                throw new ApplicationException("Connection string is missing for the SQL error log.");
            ApplicationName = config["applicationName"] as string ?? ApplicationName;
        }

        public SqlErrorLog(string connectionString)
        {
            _connectionString = connectionString ?? throw new ArgumentNullException(nameof(connectionString));
        }

        public virtual string ConnectionString => _connectionString;

        public override string Log(Error error)
        {
            var id = Guid.NewGuid();
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = connection.CreateCommand())
            {
                // This stub writes the row with a plain INSERT and stores only the escaped
                // exception text as AllXml, while ELMAH calls the ELMAH_LogError stored procedure
                // and passes the whole error serialized as XML.
                command.CommandText = "INSERT INTO ELMAH_Error (ErrorId, Application, Host, Type, Source, Message, [User], StatusCode, TimeUtc, AllXml) " +
                                      "VALUES (@ErrorId, @Application, @Host, @Type, @Source, @Message, @User, @StatusCode, @TimeUtc, @AllXml)";
                command.Parameters.AddWithValue("@ErrorId", id);
                command.Parameters.AddWithValue("@Application", ApplicationName);
                command.Parameters.AddWithValue("@Host", error.HostName ?? "");
                command.Parameters.AddWithValue("@Type", error.Type ?? "");
                command.Parameters.AddWithValue("@Source", error.Source ?? "");
                command.Parameters.AddWithValue("@Message", error.Message ?? "");
                command.Parameters.AddWithValue("@User", error.User ?? "");
                command.Parameters.AddWithValue("@StatusCode", error.StatusCode);
                command.Parameters.AddWithValue("@TimeUtc", error.Time.ToUniversalTime());
                command.Parameters.AddWithValue("@AllXml", System.Security.SecurityElement.Escape(error.Detail ?? ""));
                connection.Open();
                command.ExecuteNonQuery();
            }
            return id.ToString();
        }
    }
}
