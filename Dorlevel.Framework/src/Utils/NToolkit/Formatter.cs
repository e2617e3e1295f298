namespace Dorlevel.Framework.Utils.NToolkit
{
    /// <summary>
    /// Legacy databases keep Turkish text in Latin-1 columns, where Ğ Ş İ ğ ş ı are stored as
    /// Ð Þ Ý ð þ ý; these swap the six letters each way.
    /// </summary>
    public static class Formatter
    {
        private const string Latin1 = "ÐÞÝðþý";
        private const string Turkish = "ĞŞİğşı";

        public static string Latin1ToTurkish(string text)
        {
            return Swap(text, Latin1, Turkish);
        }

        public static string TurkishToLatin1(string text)
        {
            return Swap(text, Turkish, Latin1);
        }

        private static string Swap(string text, string from, string to)
        {
            if (string.IsNullOrEmpty(text)) return text;
            var chars = text.ToCharArray();
            for (var i = 0; i < chars.Length; i++)
            {
                var k = from.IndexOf(chars[i]);
                if (k >= 0) chars[i] = to[k];
            }
            return new string(chars);
        }
    }
}
