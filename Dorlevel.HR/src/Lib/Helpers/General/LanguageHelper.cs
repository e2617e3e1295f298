using System;

namespace Dorlevel.HR.Lib.Helpers.General
{
    public static class LanguageHelper
    {
        public static void SetSessionLanguage(object languageType) { throw new System.NotImplementedException(); }
    }
}
