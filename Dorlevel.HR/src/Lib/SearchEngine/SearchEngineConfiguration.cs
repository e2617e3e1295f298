/*
 * Builds the shared Settings instance once, on first use; a missing or non-boolean setting gives
 * false, and later config edits aren't picked up.
 */
using System.Configuration;

namespace Dorlevel.HR.Lib.SearchEngine
{
    /// <summary>The search engine's settings (appSetting "SearchIsEnabled", default off).</summary>
    public class SearchEngineConfiguration
    {
        public static SearchEngineConfiguration Settings { get; } = new SearchEngineConfiguration
        {
            SearchIsEnabled = bool.TryParse(ConfigurationManager.AppSettings["SearchIsEnabled"], out var value) && value
        };

        public bool SearchIsEnabled { get; set; }
    }
}
