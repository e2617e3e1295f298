/*
 * Declares payroll and advance menu title keys as constants on the partial LangPayroll class, each
 * valued LangPayroll followed by a dot and the constant's name.
 */
namespace Dorlevel.HR.Resource
{
    /// <summary>Resource keys of the HR web menu (010's _MenuHR), looked up through NLanguageResource.Translate.</summary>
    public static partial class LangPayroll
    {
        /// <summary>
        /// ADVANCE_ keys sort before the PAYROLL ones; both groups share this one class.
        /// </summary>
        public const string ADVANCE_INPROCESS = "LangPayroll.ADVANCE_INPROCESS";
        public const string ADVANCE_REQUESTS = "LangPayroll.ADVANCE_REQUESTS";
        public const string PAYROLLINTEGRATION_TITLE = "LangPayroll.PAYROLLINTEGRATION_TITLE";
        public const string PAYROLL_AND_ADVANCE_TITLE = "LangPayroll.PAYROLL_AND_ADVANCE_TITLE";
        public const string PAYROLL_PERIODTEMPLATES_TITLE = "LangPayroll.PAYROLL_PERIODTEMPLATES_TITLE";
        public const string PAYROLL_PERIOD_TITLE = "LangPayroll.PAYROLL_PERIOD_TITLE";
        public const string PAYROLL_TITLE = "LangPayroll.PAYROLL_TITLE";
    }
}
