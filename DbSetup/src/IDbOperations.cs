/*
 * Declares the contract for setting up databases: read-only SQL text properties, settable flags
 * recording whether databases and tables exist, and methods that check for, create and update
 * databases, tables, a database user and stored app settings. Check methods returning bool sit
 * beside create methods that take data and log file paths.
 */
namespace DbSetup
{
    public interface IDbOperations
    {
        string CreateSsoUserSql { get; }
        string InsertAdminSsoUserSql { get; }
        string CreateSsoAppUserSql { get; }
        string CreateSsoUserPassSql { get; }
        string InsertSsoUserPassSql { get; }
        string InsertSsoAppSettingsSql { get; }
        string UpdateSsoAppSettingsSql { get; }
        string CreateDorlevelInfoSql { get; }
        string CreateSsoLogSql { get; }
        string CreateSsoAppSettingsSql { get; }
        string CheckSsoDbUserSql { get; }
        string CreateSsoDbUserSql { get; }
        string AlterSsoDbUserSql { get; }
        string GrantSsoDbUserSql { get; }
        string CreateNtfMessagesSql { get; }
        string SsoUserUpdateTrigger { get; }

        /// <summary>
        /// These flags have public setters, so any code holding the interface can change them, not
        /// only the implementation.
        /// </summary>
        bool SsoUserExists { get; set; }
        bool DorlevelDbExists { get; set; }
        bool SsoAppUserExists { get; set; }
        bool SsoUserPassExists { get; set; }
        bool DorlevelInfoExists { get; set; }
        bool NtfMessagesExists { get; set; }
        bool SsoLogExists { get; set; }
        bool SsoAppSettingsExists { get; set; }

        /// <summary>
        /// Presumably run before CreateDorlevelDb, so an existing database is not created again.
        /// </summary>
        bool CheckDorlevelDb();
        void CheckSsoTables();
        /// <summary>
        /// mdfFile and ldfFile are plain strings, and the contract places no rule on their form.
        /// </summary>
        bool CreateDorlevelDb(string mdfFile, string ldfFile);
        void CreateSsoTables();
        void CreateSsoDbUser();

        bool TestConnection();
        void AddSsoUserIdColumn();
        void RunDbUpdates();

        int FindServiceProcessId();

        /// <summary>
        /// Both ids are nullable, so either may be passed as null.
        /// </summary>
        Dorlevel.Framework.SsoService.SsoContracts.DTO.SsoAppSettingsDTO GetSsoAppSettings(int? appId, int? subAppId);
        void InsertSsoAppSettings(int? appId, int? subAppId, byte[] settings);

        void ExecuteNetFlowScripts();

        int SsoAppSettingsCount { get; set; }
        bool CheckNetDocumentDb();
        bool CreateNetDocumentDb(string mdfFile, string ldfFile);
        void ExecuteDocumentServiceScripts(string path);
        void ExecuteReportServiceScripts(string path,string constr);

        /// <summary>
        /// Takes the same two string parameters as ExecuteReportServiceScripts.
        /// </summary>
        void ExecuteScripts(string _ReportServiceScriptsPath, string constr);
    }
}
