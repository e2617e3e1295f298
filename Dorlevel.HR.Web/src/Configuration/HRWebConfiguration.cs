using System;
using System.Configuration;
using Dorlevel.HR.DTO.Enums;
using Dorlevel.HR.Lib;

namespace Dorlevel.HR.Web.Configuration
{
    /// <summary>
    /// Switches of the HR web application. The product-wide ones are ProductConf's; LFlow, NDF, the payroll
    /// integration mode and the signed-in user's rights come from the application's appSettings.
    /// </summary>
    public static class HRWebConfiguration
    {
        public static bool IsDorlevel => ProductConf.IsDorlevel;
        public static bool IsLogo => ProductConf.IsLogo;
        public static bool IsPayrollOn => ProductConf.IsPayrollOn;

        public static bool LFlow { get; set; } = Flag("LFlow");
        public static bool NDF { get; set; } = Flag("NDF");

        public static PayrollModeEnum PayrollIntegrationMode { get; set; } =
            Enum.TryParse(ConfigurationManager.AppSettings["PayrollIntegrationMode"], true, out PayrollModeEnum mode) ? mode : default(PayrollModeEnum);

        /// <summary>
        /// Menu rights of the signed-in user, "module/item/operation" separated by ';', '*' for any part,
        /// e.g. "417/*/View;413/10/Add" (appSetting "UserRights").
        /// </summary>
        public static string UserRights { get; set; } = ConfigurationManager.AppSettings["UserRights"] ?? "";

        /// <summary>Copies the product switches from appSettings into ProductConf (the application's start calls it).</summary>
        public static void LoadProductConf()
        {
            ProductConf.IsDorlevel = Flag("IsDorlevel");
            ProductConf.IsLogo = Flag("IsLogo");
            ProductConf.IsPayrollOn = Flag("IsPayrollOn");
        }

        static bool Flag(string key) => bool.TryParse(ConfigurationManager.AppSettings[key], out var value) && value;
    }
}
