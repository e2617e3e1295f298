/*
 * Converts between Turkish letters and the Latin-1 characters found at the same positions in the
 * Windows Turkish code page. For example, 'Ğ' and 'Ð', 'Ş' and 'Þ', 'İ' and 'Ý', and 'ı' and 'ý'
 * swap, so "Şişli" becomes "Þiþli".
 */
using System;

namespace IntegrationService.Util
{
    public sealed class TurkishConvertor
    {
        public static string ConvertFromTurkish(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;

            // Each replacement is one character for one, so the string length never changes. The
            // pairs whose two characters are the same leave those letters unchanged. None of the
            // target characters is also a source character, so the order of the calls does not
            // affect the result.
            return
                s.Replace('Ğ', 'Ð')
                .Replace('Ü', 'Ü')
                .Replace('Ş', 'Þ')
                .Replace('İ', 'Ý')
                .Replace('Ö', 'Ö')
                .Replace('Ç', 'Ç')
                .Replace('I', 'I')
                .Replace('ğ', 'ð')
                .Replace('ü', 'ü')
                .Replace('ş', 'þ')
                .Replace('i', 'i')
                .Replace('ö', 'ö')
                .Replace('ç', 'ç')
                .Replace('ı', 'ý');
        }

        public static char ConvertFromTurkish(char c)
        {
            // Because the mapping keeps the length at one, the first character of the converted
            // string is the converted character.
            return ConvertFromTurkish(c.ToString())[0];
        }

        public static string ConvertToTurkish(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;

            // This is the reverse of ConvertFromTurkish, so a round trip returns the input, unless
            // the input already contained characters such as 'Ð' or 'þ', which also become Turkish
            // letters here.
            return
                s.Replace('Ð', 'Ğ')
                .Replace('Ü', 'Ü')
                .Replace('Þ', 'Ş')
                .Replace('Ý', 'İ')
                .Replace('Ö', 'Ö')
                .Replace('Ç', 'Ç')
                .Replace('I', 'I')
                .Replace('ð', 'ğ')
                .Replace('ü', 'ü')
                .Replace('þ', 'ş')
                .Replace('i', 'i')
                .Replace('ö', 'ö')
                .Replace('ç', 'ç')
                .Replace('ý', 'ı');
        }

        public static char ConvertToTurkish(char c)
        {
            return ConvertToTurkish(c.ToString())[0];
        }
    }
}
