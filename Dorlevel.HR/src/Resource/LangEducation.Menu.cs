/*
 * Declares education menu title keys as constants on the partial LangEducation class, whose other
 * part holds non-menu keys; values follow LangEducation, a dot and the name, so value and constant
 * can be matched by eye.
 */
namespace Dorlevel.HR.Resource
{
    /// <summary>Resource keys of the HR web menu (010's _MenuHR), looked up through NLanguageResource.Translate.</summary>
    public static partial class LangEducation
    {
        /// <summary>
        /// Constants are listed alphabetically, which makes a duplicate easy to spot; a duplicate
        /// name across both partial files stops the class from compiling.
        /// </summary>
        public const string EDUCATION_CALENDAR_LEFTMENU_TITLE = "LangEducation.EDUCATION_CALENDAR_LEFTMENU_TITLE";
        public const string EDUCATION_EDUCATOR_TITLE = "LangEducation.EDUCATION_EDUCATOR_TITLE";
        public const string EDUCATION_EXAM_TITLE = "LangEducation.EDUCATION_EXAM_TITLE";
        public const string EDUCATION_LOCATION_TITLE = "LangEducation.EDUCATION_LOCATION_TITLE";
        public const string EDUCATION_MATERIAL = "LangEducation.EDUCATION_MATERIAL";
        public const string EDUCATION_NONPARTICIPANT_REASON_TITLE = "LangEducation.EDUCATION_NONPARTICIPANT_REASON_TITLE";
        public const string EDUCATION_PLAN_REQUEST_TITLE = "LangEducation.EDUCATION_PLAN_REQUEST_TITLE";
        public const string EDUCATION_PLAN_TITLE = "LangEducation.EDUCATION_PLAN_TITLE";
        public const string EDUCATION_REAL_TITLE = "LangEducation.EDUCATION_REAL_TITLE";
        public const string EDUCATION_REQUEST_TITLE = "LangEducation.EDUCATION_REQUEST_TITLE";
        public const string EDUCATION_TITLE = "LangEducation.EDUCATION_TITLE";
        public const string EDUCATION_TITLE_EDUCATIONCATEGORY = "LangEducation.EDUCATION_TITLE_EDUCATIONCATEGORY";
        public const string EDUCATION_TITLE_EDUCATIONQUALITY = "LangEducation.EDUCATION_TITLE_EDUCATIONQUALITY";
        public const string EDUCATION_TITLE_EDUCATIONQUALITYGROUP = "LangEducation.EDUCATION_TITLE_EDUCATIONQUALITYGROUP";
        public const string EDUCATION_TITLE_MATERIALCATEGORY = "LangEducation.EDUCATION_TITLE_MATERIALCATEGORY";
        /// <summary>
        /// EMPLOYEE_FIRM_TITLE and EXAM_CATEGORY_TITLE lack the EDUCATION_ prefix but still carry
        /// the LangEducation class prefix in their values.
        /// </summary>
        public const string EMPLOYEE_FIRM_TITLE = "LangEducation.EMPLOYEE_FIRM_TITLE";
        public const string EXAM_CATEGORY_TITLE = "LangEducation.EXAM_CATEGORY_TITLE";
    }
}
