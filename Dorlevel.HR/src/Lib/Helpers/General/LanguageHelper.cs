namespace Dorlevel.HR.Lib.Helpers.General
{
    public static class LanguageHelper
    {
        /// <summary>The session's language, kept with the signed-in session's details.</summary>
        public const string SessionLanguageKey = "Language";

        public static void SetSessionLanguage(object languageType)
        {
            LogonDetail.Current.KeyValuePairs[SessionLanguageKey] = languageType;
        }
    }
}
