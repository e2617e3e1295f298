using System.Configuration;

namespace Dorlevel.HR.Lib.Integration
{
    /// <summary>Whether organisation items are integrated with payroll (appSetting "OrgItemIntegration", default off).</summary>
    public static class OrgItemIntegrationUtil
    {
        public static bool ShowIntegration() => bool.TryParse(ConfigurationManager.AppSettings["OrgItemIntegration"], out var value) && value;
    }
}
