/*
 * Defines absence menu keys as constants whose value is the class name, a dot and the constant
 * name.
 */
namespace Dorlevel.HR.Resource
{
    /// <summary>Resource keys of the HR web menu (010's _MenuHR), looked up through NLanguageResource.Translate.</summary>
    public static partial class LangAbsence
    {
        /// <summary>
        /// Being const, these strings are copied into calling assemblies at compile time, so
        /// changing a value needs those callers rebuilt.
        /// </summary>
        public const string ABSENCE_ADVANCE_LIST_TITLE = "LangAbsence.ABSENCE_ADVANCE_LIST_TITLE";
        public const string ABSENCE_ADVANCE_TITLE = "LangAbsence.ABSENCE_ADVANCE_TITLE";
        public const string ABSENCE_BOOK_TITLE = "LangAbsence.ABSENCE_BOOK_TITLE";
        public const string ABSENCE_OPERATION_TITLE = "LangAbsence.ABSENCE_OPERATION_TITLE";
        public const string ABSENCE_PARAMETER_TITLE = "LangAbsence.ABSENCE_PARAMETER_TITLE";
        public const string ABSENCE_REPORTS_TITLE = "LangAbsence.ABSENCE_REPORTS_TITLE";
        public const string ABSENCE_TITLE = "LangAbsence.ABSENCE_TITLE";
        public const string ABSENCE_TYPE_TITLE = "LangAbsence.ABSENCE_TYPE_TITLE";
        public const string ABSENTEE_ROLLBACK_TITLE = "LangAbsence.ABSENTEE_ROLLBACK_TITLE";
    }
}
