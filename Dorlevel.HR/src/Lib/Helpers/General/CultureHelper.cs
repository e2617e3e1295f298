using System;

namespace Dorlevel.HR.Lib.Helpers.General
{
    public static class CultureHelper
    {
        public static bool IsCultureValid(string culture) { throw new System.NotImplementedException(); }
        public static object GetLanguageByCulture(string culture) { throw new System.NotImplementedException(); }
    }
}
