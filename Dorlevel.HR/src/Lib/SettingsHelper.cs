using System.Configuration;

namespace Dorlevel.HR.Lib
{
    /// <summary>
    /// The product's settings. Instance holds the switches the web menu and the API read; each starts from
    /// the appSetting of its own name (default off).
    /// </summary>
    public class SettingsHelper
    {
        public static bool DontUseJavaAsLogin { get; set; } = Flag(nameof(DontUseJavaAsLogin));
        public static SettingsHelper Instance { get; set; } = new SettingsHelper();

        public bool IKIZIN { get; set; } = Flag(nameof(IKIZIN));
        public bool OpenDebtUsing { get; set; } = Flag(nameof(OpenDebtUsing));
        public bool OpenAdvanceUsing { get; set; } = Flag(nameof(OpenAdvanceUsing));
        public bool ShowAbsenteePlanOnB2E { get; set; } = Flag(nameof(ShowAbsenteePlanOnB2E));
        public bool ShowEmployeePayrollOnB2E { get; set; } = Flag(nameof(ShowEmployeePayrollOnB2E));
        public bool ShowCompanyLogo { get; set; } = Flag(nameof(ShowCompanyLogo));
        public bool ShowOrganizationChartOnB2E { get; set; } = Flag(nameof(ShowOrganizationChartOnB2E));
        public bool ShowPerRequestOnB2E { get; set; } = Flag(nameof(ShowPerRequestOnB2E));
        public bool ShowAdvanceOnB2E { get; set; } = Flag(nameof(ShowAdvanceOnB2E));

        // Advance requests: the most an employee may have in use in one currency (0: no limit) and per month.
        public decimal AdvanceMaxAmount { get; set; } = decimal.TryParse(ConfigurationManager.AppSettings[nameof(AdvanceMaxAmount)], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var max) ? max : 0;
        public int AdvanceMaxCountInMonth { get; set; } = int.TryParse(ConfigurationManager.AppSettings[nameof(AdvanceMaxCountInMonth)], out var count) ? count : 1;

        static bool Flag(string key) => bool.TryParse(ConfigurationManager.AppSettings[key], out var value) && value;
    }
}
