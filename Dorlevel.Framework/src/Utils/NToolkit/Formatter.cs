namespace Dorlevel.Framework.Utils.NToolkit
{
    /// <summary>
    /// Legacy databases keep Turkish text in Latin-1 columns, where Ğ Ş İ ğ ş ı are stored as
    /// Ð Þ Ý ð þ ý; Latin1ToTurkish gives them back.
    /// </summary>
    public static class Formatter
    {
        private const string Latin1 = "ÐÞÝðþý";
        private const string Turkish = "ĞŞİğşı";

        public static string Latin1ToTurkish(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            var chars = text.ToCharArray();
            for (var i = 0; i < chars.Length; i++)
            {
                var k = Latin1.IndexOf(chars[i]);
                if (k >= 0) chars[i] = Turkish[k];
            }
            return new string(chars);
        }
    }
}
