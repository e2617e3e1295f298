/*
 * Maps a fixed set of Turkish letters to other single characters and back, for example Ş to Þ and
 * ı to ý. Every Replace swaps one char for one, so the length never changes and the char overloads
 * can always read index 0.
 */
namespace EReceteImzala.Helpers
{
    using System;

    public sealed class TurkishConvertor
    {
        public static string ConvertFromTurkish(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            else
            {
                return s.Replace('Ğ', 'Ð').Replace('Ü', 'Ü').Replace('Ş', 'Þ').Replace('İ', 'Ý').Replace('Ö', 'Ö').Replace('Ç', 'Ç').Replace('I', 'I').Replace('ğ', 'ð').Replace('ü', 'ü').Replace('ş', 'þ').Replace('i', 'i').Replace('ö', 'ö').Replace('ç', 'ç').Replace('ı', 'ý');
            }
        }

        public static char ConvertFromTurkish(char c)
        {
            return ConvertFromTurkish(c.ToString())[0];
        }
        /// <summary>
        /// Any Ð, Þ, Ý, ð, þ or ý already in the text also becomes a Turkish letter, so a round
        /// trip restores the text only if none of them were there.
        /// </summary>
        public static string ConvertToTurkish(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            else
            {
                return s.Replace('Ð', 'Ğ').Replace('Ü', 'Ü').Replace('Þ', 'Ş').Replace('Ý', 'İ').Replace('Ö', 'Ö').Replace('Ç', 'Ç').Replace('I', 'I').Replace('ð', 'ğ').Replace('ü', 'ü').Replace('þ', 'ş').Replace('i', 'i').Replace('ö', 'ö').Replace('ç', 'ç').Replace('ý', 'ı');
            }
        }
        public static char ConvertToTurkish(char c)
        {
            return ConvertToTurkish(c.ToString())[0];
        }
    }
}
