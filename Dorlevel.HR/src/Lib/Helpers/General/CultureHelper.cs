/*
 * Validates culture names against two supported ones and resolves them to CultureInfo, ignoring
 * case.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Dorlevel.HR.Lib.Helpers.General
{
    /// <summary>The cultures the product speaks: Turkish and English.</summary>
    public static class CultureHelper
    {
        private static readonly string[] Cultures = { "tr-TR", "en-US" };

        public static bool IsCultureValid(string culture)
        {
            return culture != null && Cultures.Contains(culture, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the CultureInfo for the list's spelling of the name; a null or unsupported name
        /// makes First throw InvalidOperationException, so check IsCultureValid first.
        /// </summary>
        public static object GetLanguageByCulture(string culture)
        {
            return CultureInfo.GetCultureInfo(Cultures.First(c => string.Equals(c, culture, StringComparison.OrdinalIgnoreCase)));
        }
    }
}
