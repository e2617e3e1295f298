/*
 * Declares recruitment menu keys as constants on the partial LangRecruit class, with values of the
 * form LangRecruit, a dot and the constant name.
 */
namespace Dorlevel.HR.Resource
{
    /// <summary>Resource keys of the HR web menu (010's _MenuHR), looked up through NLanguageResource.Translate.</summary>
    public static partial class LangRecruit
    {
        /// <summary>
        /// Two naming styles sit side by side, _TITLE keys and M_-prefixed keys; the value always
        /// copies the constant name, whichever style it uses.
        /// </summary>
        public const string CANDIDATE_REQUEST_OPERATION_TITLE = "LangRecruit.CANDIDATE_REQUEST_OPERATION_TITLE";
        public const string CV_CARD_TITLE = "LangRecruit.CV_CARD_TITLE";
        public const string M_ADVERTISEMENT_GROUP = "LangRecruit.M_ADVERTISEMENT_GROUP";
        public const string M_CANDIDATE = "LangRecruit.M_CANDIDATE";
        public const string M_CANDIDATE_BLACK_LIST = "LangRecruit.M_CANDIDATE_BLACK_LIST";
        public const string M_INTERVIEW_BUTTON = "LangRecruit.M_INTERVIEW_BUTTON";
        public const string M_INTERVIEW_STATUS = "LangRecruit.M_INTERVIEW_STATUS";
        public const string M_RECRUITMENT = "LangRecruit.M_RECRUITMENT";
        public const string M_REQUISITION_ALT = "LangRecruit.M_REQUISITION_ALT";
        public const string M_REQUISITION_REASON = "LangRecruit.M_REQUISITION_REASON";
        public const string M_REQUISITION_TEMPLATE = "LangRecruit.M_REQUISITION_TEMPLATE";
        public const string PUBLISHED_ADVERTISEMENT_TITLE = "LangRecruit.PUBLISHED_ADVERTISEMENT_TITLE";
        /// <summary>
        /// RECRUIT_PERREQUESTSTATUS_TABTITLE ends in TABTITLE rather than TITLE; like every key
        /// here, its value is the class name plus the constant name.
        /// </summary>
        public const string RECRUIT_PERREQUESTSTATUS_TABTITLE = "LangRecruit.RECRUIT_PERREQUESTSTATUS_TABTITLE";
        public const string RECRUIT_REPORTS_TITLE = "LangRecruit.RECRUIT_REPORTS_TITLE";
    }
}
