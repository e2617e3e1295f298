/*
 * Declares shared HR menu title keys as constants on the partial LangHRCommon class, with values
 * of the form LangHRCommon, a dot and the constant name.
 */
namespace Dorlevel.HR.Resource
{
    /// <summary>Resource keys of the HR web menu (010's _MenuHR), looked up through NLanguageResource.Translate.</summary>
    public static partial class LangHRCommon
    {
        /// <summary>
        /// The list is alphabetical; ABSENCE_CONVERTION_TITLE and ABSENCE_RECOVER_TITLE live in
        /// this class rather than LangAbsence, so their values start with LangHRCommon. A name
        /// repeated here or in LangHRCommon.cs stops the partial class from compiling.
        /// </summary>
        public const string ABSENCE_CONVERTION_TITLE = "LangHRCommon.ABSENCE_CONVERTION_TITLE";
        public const string ABSENCE_RECOVER_TITLE = "LangHRCommon.ABSENCE_RECOVER_TITLE";
        public const string APPROVAL_DEFINITION_TITLE = "LangHRCommon.APPROVAL_DEFINITION_TITLE";
        public const string APPROVAL_TITLE = "LangHRCommon.APPROVAL_TITLE";
        public const string BASIC_PARAMETERS_PRIZE_PUNISHMENT_REASON = "LangHRCommon.BASIC_PARAMETERS_PRIZE_PUNISHMENT_REASON";
        public const string BETWEEN_TRANSACTION_ORGANIZATIONAL = "LangHRCommon.BETWEEN_TRANSACTION_ORGANIZATIONAL";
        public const string CUSTOM_PRINT_DESIGN_TITLE = "LangHRCommon.CUSTOM_PRINT_DESIGN_TITLE";
        public const string EMPLOYEE_SETTINGS_USERS_TITLE = "LangHRCommon.EMPLOYEE_SETTINGS_USERS_TITLE";
        public const string LICENSE_AGREEMENT_TITLE = "LangHRCommon.LICENSE_AGREEMENT_TITLE";
        public const string PROCESS_TITLE = "LangHRCommon.PROCESS_TITLE";
        public const string SEARCH_TITLE = "LangHRCommon.SEARCH_TITLE";
        public const string SETTINGS_MENUAUTHORIZATIONGROUPS_TITLE = "LangHRCommon.SETTINGS_MENUAUTHORIZATIONGROUPS_TITLE";
        public const string SETTINGS_TAB_EDUCATIONLEVEL_TITLE = "LangHRCommon.SETTINGS_TAB_EDUCATIONLEVEL_TITLE";
        /// <summary>
        /// SUGGESTIONANDCOMPLAINTS_MENUTITLE is the one key ending in MENUTITLE rather than TITLE.
        /// </summary>
        public const string SUGGESTIONANDCOMPLAINTS_MENUTITLE = "LangHRCommon.SUGGESTIONANDCOMPLAINTS_MENUTITLE";
        public const string WORK_CALENDAR_TITLE = "LangHRCommon.WORK_CALENDAR_TITLE";
        public const string WORK_MYCUSTOMREPORTS_TITLE = "LangHRCommon.WORK_MYCUSTOMREPORTS_TITLE";
        public const string WORK_MYREPORTS_TITLE = "LangHRCommon.WORK_MYREPORTS_TITLE";
        /// <summary>
        /// The WORK_PRINT keys are separate literals; none is built from another at run time.
        /// </summary>
        public const string WORK_PRINT_DEBIT_TITLE = "LangHRCommon.WORK_PRINT_DEBIT_TITLE";
        public const string WORK_PRINT_EDUCATION_TITLE = "LangHRCommon.WORK_PRINT_EDUCATION_TITLE";
        public const string WORK_PRINT_TITLE = "LangHRCommon.WORK_PRINT_TITLE";
    }
}
