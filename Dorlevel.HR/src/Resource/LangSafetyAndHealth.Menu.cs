/*
 * Declares safety and health menu keys as constants on the partial LangSafetyAndHealth class, each
 * valued LangSafetyAndHealth followed by a dot and the constant name.
 */
namespace Dorlevel.HR.Resource
{
    /// <summary>Resource keys of the HR web menu (010's _MenuHR), looked up through NLanguageResource.Translate.</summary>
    public static partial class LangSafetyAndHealth
    {
        /// <summary>
        /// Constants are kept in alphabetical order, so a new key goes in its sorted place and a
        /// duplicate stands out.
        /// </summary>
        public const string ACCIDENT_DEGREETYPE_TITLE = "LangSafetyAndHealth.ACCIDENT_DEGREETYPE_TITLE";
        public const string CONSTRAINT_TITLE = "LangSafetyAndHealth.CONSTRAINT_TITLE";
        public const string DIAGNOSIS_TITLE = "LangSafetyAndHealth.DIAGNOSIS_TITLE";
        public const string EXAMINATIONFREQUENCY_TITLE = "LangSafetyAndHealth.EXAMINATIONFREQUENCY_TITLE";
        public const string EXAMINATIONTYPE_TITLE = "LangSafetyAndHealth.EXAMINATIONTYPE_TITLE";
        public const string EXAMINATION_TITLE = "LangSafetyAndHealth.EXAMINATION_TITLE";
        public const string INJURY_DEFINITION_TITLE = "LangSafetyAndHealth.INJURY_DEFINITION_TITLE";
        public const string INJURY_TYPE_TITLE = "LangSafetyAndHealth.INJURY_TYPE_TITLE";
        /// <summary>
        /// ISG_ keys, M_SH and SB_SECTION keep their short prefixes in the values exactly as
        /// written.
        /// </summary>
        public const string ISG_MEDICAL_TITLE = "LangSafetyAndHealth.ISG_MEDICAL_TITLE";
        public const string ISG_PERIODIC_TITLE = "LangSafetyAndHealth.ISG_PERIODIC_TITLE";
        public const string M_SH = "LangSafetyAndHealth.M_SH";
        public const string REFERRAL_TITLE = "LangSafetyAndHealth.REFERRAL_TITLE";
        public const string ROOTCAUSES_TITLE = "LangSafetyAndHealth.ROOTCAUSES_TITLE";
        public const string SB_SECTION = "LangSafetyAndHealth.SB_SECTION";
        /// <summary>
        /// WORK_ACCIDENT_TITLE and WORK_ACCIDENT_TYPE_TITLE are distinct keys; the longer one is
        /// not derived from the shorter.
        /// </summary>
        public const string WORK_ACCIDENT_TITLE = "LangSafetyAndHealth.WORK_ACCIDENT_TITLE";
        public const string WORK_ACCIDENT_TYPE_TITLE = "LangSafetyAndHealth.WORK_ACCIDENT_TYPE_TITLE";
    }
}
