/*
 * String constants for deployment file names, the NDF folder name, a configuration key, a resource
 * library name and workspace folder and file names, grouped by region. Because they are const,
 * their values are compiled into each calling assembly, so changing one means rebuilding the
 * callers.
 */
namespace NDF.Service.Contracts.Types.Enums
{
    public sealed class CommonConstants
    {
        #region --NDF2.0 Deployment Constants
        public const string PACKAGE_FILE = "package.xml";
        public const string ACCESS_RIGHT_FILE = "accessrights.xml";
        public const string LOOKUP_FILE = "lookups.xml";
        public const string PAGES_FILE = "page.xml";
        public const string WORKFLOW_FILE = "workflow.xml";
        #endregion

        #region --NDF2.0 File Constants
        public const string NDF_DIRECTORY = "_NDF";
        #endregion

        #region --NDF2.0 Config Constants
        public const string SSOSERVICEADDRKEY = "SsoServiceAddr";
        #endregion

        #region --NDF2.0 NTier Constants
        public const string RESOURCE_DLL = "NDF.Web.Controls";
        #endregion

        #region --NDF2.0 Workspace folder names
        /// <summary>
        /// Resources appears both as a zip file name and as a folder name.
        /// </summary>
        public const string TEMP_DIR = "Temp";
        public const string EXTENSIONS_DIR = ".extensions";
        public const string USER_DIR = ".user";
        public const string RESOURCES_FILE = "Resources.zip";
        public const string RESOURCES_DIR = "Resources";
        public const string REPORT_DIRECTORY = "Reports";
        #endregion
    }
}
