using KVKK.Objects.Enums;
using System.Collections.Generic;

namespace KVKK.Lib.Configuration
{
    /// <summary>
    /// Settings of the running program, filled at start-up from App.config (AppConfigurator,
    /// DALConfigurator) and again after the configuration form saves.
    /// </summary>
    public static class AppConfiguration
    {
        /// <summary>Connection strings by name, passwords already decrypted.</summary>
        public static readonly IDictionary<string, string> ConnectionStrings = new Dictionary<string, string>();

        public static string KvkkConnectionString
        {
            get
            {
                string connectionString;
                return ConnectionStrings.TryGetValue("kvkk", out connectionString) ? connectionString : null;
            }
        }

        public static int DatabaseTypeInternal { get; set; } = 1;

        public static DatabaseTypeEnum DatabaseType => (DatabaseTypeEnum)DatabaseTypeInternal;

        public static ProductTypeEnum ProductType { get; set; }

        /// <summary>The BP work area (AREANR) that replaces $V(Firm) in table names.</summary>
        public static string WorkArea { get; set; }

        public static bool IsInitialized { get; set; }

        /// <summary>Set after a saved configuration, so the script manager runs the work-area scripts.</summary>
        public static bool ShouldRunWorkAreaBasedScripts { get; set; }
    }
}
