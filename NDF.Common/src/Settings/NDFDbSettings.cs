using Dorlevel.Framework.Settings;

namespace NDF.Common.Settings
{
    /// <summary>The database settings of an NDF project, written to its config\app.config.</summary>
    public class NDFDbSettings : NSettingsBase
    {
        public string ConnectionString { get; set; }
    }
}
