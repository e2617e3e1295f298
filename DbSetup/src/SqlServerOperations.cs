/*
 * Supplies the SQL Server (T-SQL) text for each database setup step: table DDL, the statements
 * that seed and update rows, existence checks, database-user steps, and the connection strings to
 * reach the server or a given database. The overridden members only produce T-SQL text and
 * SqlClient connections; none of them runs a statement itself. Values are bound as named
 * parameters (@name, @username, @appId and others). Where T-SQL does not allow a parameter (user,
 * database and file names), the value is quoted into the text instead.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace DbSetup
{
    /// <summary>The database setup steps on SQL Server (T-SQL).</summary>
    public class SqlServerOperations : DbOperationsBase
    {
        /// <summary>
        /// Parsed once from the connection string. The database-name and user-name properties read
        /// its InitialCatalog and UserID.
        /// </summary>
        private readonly SqlConnectionStringBuilder _builder;

        public SqlServerOperations(string connectionString)
            : base(connectionString)
        {
            // The SqlConnectionStringBuilder constructor parses the string here, so a malformed
            // connection string fails at construction rather than at first use.
            _builder = new SqlConnectionStringBuilder(connectionString);
        }

        public override string CreateSsoUserSql
        {
            get
            {
                // Id is an identity primary key. The bit flags default to not admin, not processed
                // and enabled, and UserType defaults to 0, so an insert may leave them out.
                // Username is the only required text column and carries no unique constraint.
                return @"CREATE TABLE [dbo].[SsoUser] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [UserSid] [nvarchar](200) NULL,
    [DomainUserName] [nvarchar](200) NULL,
    [Username] [nvarchar](100) NOT NULL,
    [Password] [nvarchar](200) NULL,
    [NameSurname] [nvarchar](200) NULL,
    [IsAdmin] [bit] NOT NULL DEFAULT 0,
    [LocalDataProcessed] [bit] NOT NULL DEFAULT 0,
    [IsEnabled] [bit] NOT NULL DEFAULT 1,
    [WFUserId] [int] NULL,
    [Email] [nvarchar](200) NULL,
    [UserType] [int] NOT NULL DEFAULT 0,
    [MobilePhone] [nvarchar](50) NULL,
    CONSTRAINT [PK_SsoUser] PRIMARY KEY CLUSTERED ([Id] ASC))";
            }
        }

        public override string InsertAdminSsoUserSql
        {
            // Seeds the administrator. The @username value also fills NameSurname, the row is
            // marked admin, enabled and UserType 0, and @password is stored as passed.
            get { return "INSERT INTO [dbo].[SsoUser] ([Username], [Password], [NameSurname], [IsAdmin], [IsEnabled], [UserType]) VALUES (@username, @password, @username, 1, 1, 0)"; }
        }

        public override string CreateSsoAppUserSql
        {
            get
            {
                return @"CREATE TABLE [dbo].[SsoAppUser] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [SsoUserId] [int] NOT NULL,
    [AppId] [int] NOT NULL,
    [AppUsername] [nvarchar](100) NULL,
    CONSTRAINT [PK_SsoAppUser] PRIMARY KEY CLUSTERED ([Id] ASC))";
            }
        }

        public override string CreateSsoUserPassSql
        {
            get
            {
                return @"CREATE TABLE [dbo].[SsoUserPass] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [SsoUserId] [int] NOT NULL,
    [Password] [nvarchar](200) NULL,
    [ChangeDate] [datetime] NOT NULL,
    CONSTRAINT [PK_SsoUserPass] PRIMARY KEY CLUSTERED ([Id] ASC))";
            }
        }

        public override string InsertSsoUserPassSql
        {
            // Copies the current password of every SsoUser row with that user name into the
            // history, stamped with the server's GETDATE(). A name that matches no user inserts
            // nothing; because Username isn't unique, two matching users give two rows.
            get { return "INSERT INTO [dbo].[SsoUserPass] ([SsoUserId], [Password], [ChangeDate]) SELECT [Id], [Password], GETDATE() FROM [dbo].[SsoUser] WHERE [Username] = @username"; }
        }

        public override string InsertSsoAppSettingsSql
        {
            get { return "INSERT INTO [dbo].[SsoAppSettings] ([AppId], [SubAppId], [Settings]) VALUES (@appId, @subAppId, @settings)"; }
        }

        public override string UpdateSsoAppSettingsSql
        {
            // Updates only the rows whose AppId and SubAppId match the parameters, using AppKey's
            // NULL-aware match.
            get { return "UPDATE [dbo].[SsoAppSettings] SET [Settings] = @settings WHERE " + AppKey; }
        }

        public override string CreateDorlevelInfoSql
        {
            get
            {
                // Name is the primary key, so a second row with the same name fails; Value is
                // unbounded text.
                return @"CREATE TABLE [dbo].[DorlevelInfo] (
    [Name] [nvarchar](100) NOT NULL PRIMARY KEY,
    [Value] [nvarchar](max) NULL)";
            }
        }

        public override string CreateSsoLogSql
        {
            get
            {
                return @"CREATE TABLE [dbo].[SsoLog] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [SsoUserId] [int] NULL,
    [Username] [nvarchar](100) NULL,
    [AppId] [int] NULL,
    [ComputerName] [nvarchar](200) NULL,
    [IpAddress] [nvarchar](50) NULL,
    [LogDate] [datetime] NOT NULL,
    [Message] [nvarchar](max) NULL,
    CONSTRAINT [PK_SsoLog] PRIMARY KEY CLUSTERED ([Id] ASC))";
            }
        }

        public override string CreateSsoAppSettingsSql
        {
            get
            {
                // Settings holds raw binary. AppId and SubAppId may be NULL and form the key that
                // AppKey matches on, though the table enforces no uniqueness on them.
                return @"CREATE TABLE [dbo].[SsoAppSettings] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [AppId] [int] NULL,
    [SubAppId] [int] NULL,
    [Settings] [varbinary](max) NULL,
    CONSTRAINT [PK_SsoAppSettings] PRIMARY KEY CLUSTERED ([Id] ASC))";
            }
        }

        public override string CheckSsoDbUserSql
        {
            // Counts principals of that name in the database the connection is on; 0 means the
            // user still has to be created.
            get { return "SELECT COUNT(*) FROM sys.database_principals WHERE [name] = @name"; }
        }

        // A user name can't be a parameter of CREATE/ALTER USER, so the statements are built from
        // the name (QUOTENAME) and run by EXEC.
        public override string CreateSsoDbUserSql
        {
            // QUOTENAME brackets the name and doubles any ], e.g. a]b becomes [a]]b], so the name
            // can't end the identifier early. The user is tied to the login of the same name.
            get { return "DECLARE @sql nvarchar(max) = N'CREATE USER ' + QUOTENAME(@name) + N' FOR LOGIN ' + QUOTENAME(@name); EXEC (@sql)"; }
        }

        public override string AlterSsoDbUserSql
        {
            // Uses the same quoting as the create step and makes dbo the user's default schema, so
            // unqualified names resolve there.
            get { return "DECLARE @sql nvarchar(max) = N'ALTER USER ' + QUOTENAME(@name) + N' WITH DEFAULT_SCHEMA = [dbo]'; EXEC (@sql)"; }
        }

        public override string GrantSsoDbUserSql
        {
            // sp_addrolemember takes the member as an ordinary argument, so @name is bound
            // directly here.
            get { return "EXEC sp_addrolemember N'db_owner', @name"; }
        }

        public override string CreateNtfMessagesSql
        {
            get
            {
                return @"CREATE TABLE [dbo].[NtfMessages] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [AppId] [int] NULL,
    [Username] [nvarchar](100) NULL,
    [Subject] [nvarchar](500) NULL,
    [Message] [nvarchar](max) NULL,
    [CreateDate] [datetime] NOT NULL,
    [IsRead] [bit] NOT NULL DEFAULT 0,
    CONSTRAINT [PK_NtfMessages] PRIMARY KEY CLUSTERED ([Id] ASC))";
            }
        }

        /// <summary>Keeps the password history: each password change of an SSO user adds a SsoUserPass row.</summary>
        public override string SsoUserUpdateTrigger
        {
            get
            {
                // CREATE TRIGGER must start its own batch, so the body goes through EXEC. It runs
                // only when OBJECT_ID finds no trigger of that name, which lets the step be rerun.
                // Inside the EXEC literal every quote is doubled, so N'''' reaches the trigger as
                // N''. UPDATE([Password]) is true whenever the column is in the SET list, so the
                // join with deleted on Id and the ISNULL test keep only rows whose password really
                // changed. A change from NULL to empty text therefore counts as no change.
                return @"IF OBJECT_ID(N'[dbo].[SsoUserUpdateTrigger]', N'TR') IS NULL EXEC (N'
CREATE TRIGGER [dbo].[SsoUserUpdateTrigger] ON [dbo].[SsoUser] AFTER UPDATE AS
BEGIN
    SET NOCOUNT ON;
    IF UPDATE([Password])
        INSERT INTO [dbo].[SsoUserPass] ([SsoUserId], [Password], [ChangeDate])
        SELECT i.[Id], i.[Password], GETDATE() FROM inserted i JOIN deleted d ON d.[Id] = i.[Id]
        WHERE ISNULL(i.[Password], N'''') <> ISNULL(d.[Password], N'''')
END')";
            }
        }

        private const string AppKey = "(([AppId] IS NULL AND @appId IS NULL) OR [AppId] = @appId) AND (([SubAppId] IS NULL AND @subAppId IS NULL) OR [SubAppId] = @subAppId)";

        protected override string DatabaseExistsSql
        {
            // Reads master..sysdatabases, so it works from whichever database the connection is
            // on.
            get { return "SELECT COUNT(*) FROM master..sysdatabases WHERE [name] = @name"; }
        }

        protected override string TableExistsSql
        {
            // Matches the table name only, in any schema of the current database.
            get { return "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @name"; }
        }

        protected override string ColumnExistsSql
        {
            // @name is the table and @column the column; a count above 0 means the column exists.
            get { return "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @name AND COLUMN_NAME = @column"; }
        }

        protected override string AddSsoUserIdColumnSql
        {
            // Adds the column as nullable, so existing NtfMessages rows need no value.
            get { return "ALTER TABLE [dbo].[NtfMessages] ADD [SsoUserId] [int] NULL"; }
        }

        protected override string SelectSsoAppSettingsSql
        {
            // Shares the AppKey condition with the update, so the read and the write pick the same
            // rows.
            get { return "SELECT [AppId], [SubAppId], [Settings] FROM [dbo].[SsoAppSettings] WHERE " + AppKey; }
        }

        protected override string CountSsoAppSettingsSql
        {
            get { return "SELECT COUNT(*) FROM [dbo].[SsoAppSettings]"; }
        }

        protected override string ServiceProcessIdSql
        {
            // SERVERPROPERTY returns a sql_variant, so CONVERT turns the server's process ID into
            // a plain int.
            get { return "SELECT CONVERT(int, SERVERPROPERTY('ProcessID'))"; }
        }

        protected override string DorlevelDbName
        {
            get { return _builder.InitialCatalog; }
        }

        protected override string DbUserName
        {
            get { return _builder.UserID; }
        }

        protected override DbConnection CreateConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }

        /// <summary>
        /// Keeps the server and credentials of the configured string but points at master, where a
        /// database can be looked up or created before it exists.
        /// </summary>
        protected override string ServerConnectionString()
        {
            return DatabaseConnectionString("master");
        }

        protected override string DatabaseConnectionString(string database)
        {
            // Copies the base ConnectionString with only InitialCatalog replaced; the builder
            // parsed in the constructor is not changed.
            return new SqlConnectionStringBuilder(ConnectionString) { InitialCatalog = database }.ConnectionString;
        }

        /// <summary>File names and the database name can't be parameters of CREATE DATABASE: they are quoted into the text.</summary>
        protected override string CreateDatabaseSql(string name, string dataFile, string logFile)
        {
            // The name goes into a bracketed identifier, where ] is doubled, and into N'...'
            // literals, where ' is doubled; the file paths get the same quote doubling. E.g. the
            // name o'x]y gives [o'x]]y] and N'o''x]y'. The log's logical name is the name plus
            // _log.
            return string.Format("CREATE DATABASE [{0}] ON PRIMARY (NAME = N'{1}', FILENAME = N'{2}') LOG ON (NAME = N'{1}_log', FILENAME = N'{3}')",
                name.Replace("]", "]]"), name.Replace("'", "''"), dataFile.Replace("'", "''"), logFile.Replace("'", "''"));
        }
    }
}
