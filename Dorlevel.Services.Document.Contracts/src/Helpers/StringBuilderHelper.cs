/*
 * Formats strings through one shared StringBuilder; the lock stops concurrent callers' Clear,
 * AppendFormat and ToString from interleaving on it.
 */
using System.Text;

namespace Dorlevel.Services.Document.Contracts.Helpers
{
    public static class StringBuilderHelper
    {
        static StringBuilder _stringBuilder = new StringBuilder();
        
        public static string GetFormattedString(this string format, params string[] args)
        {
            lock (_stringBuilder)
            {
                // Clearing first drops the previous call's text.
                _stringBuilder.Clear();
                _stringBuilder.AppendFormat(format, args);
                return _stringBuilder.ToString();
            }
        }
    }
}
