/*
 * Tokenize splits the filter string, ParseOr, ParseAnd and ParseTerm walk the tokens by recursive
 * descent sharing one position passed by ref, and ParseValue types each value. Every level leaves
 * pos on the first token it did not consume, which lets MapAndGetFilter reject leftovers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Dorlevel.Framework.Core.DataAccess.Criteria;

namespace Dorlevel.HR.Lib.Helpers
{
    /// <summary>
    /// Maps the grid filter of a list request (filter=Code~eq~'01'~and~Name~contains~'a') to
    /// criteria: comparisons Field~operator~value joined by and/or (and binds tighter), with
    /// parentheses for grouping. Values are 'quoted text', numbers, true/false, null or
    /// datetime'yyyy-MM-ddTHH:mm:ss'.
    /// </summary>
    public static class FilterHelper
    {
        /// <summary>
        /// Operator words match case-insensitively, and aliases share one NCrType: ne and neq both
        /// give NotEqual.
        /// </summary>
        private static readonly Dictionary<string, NCrType> Operators = new Dictionary<string, NCrType>(StringComparer.OrdinalIgnoreCase)
        {
            { "eq", NCrType.Equal }, { "ne", NCrType.NotEqual }, { "neq", NCrType.NotEqual },
            { "lt", NCrType.LessThan }, { "le", NCrType.LessThanOrEqual }, { "lte", NCrType.LessThanOrEqual },
            { "gt", NCrType.GreaterThan }, { "ge", NCrType.GreaterThanOrEqual }, { "gte", NCrType.GreaterThanOrEqual },
            { "startswith", NCrType.StartsWith }, { "endswith", NCrType.EndsWith },
            { "contains", NCrType.Contains }, { "substringof", NCrType.Contains }
        };

        /// <summary>
        /// A null, empty or blank filter gives null; otherwise the parsed criteria come back or a
        /// FormatException is thrown.
        /// </summary>
        public static NCriteria MapAndGetFilter(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            var tokens = Tokenize(value);
            int pos = 0;
            var result = ParseOr(tokens, ref pos);
            // A token left after a complete expression is an error: for A~eq~1) the parse stops at
            // pos 3 of 4 tokens and reports the ')'.
            if (pos != tokens.Count)
                throw new FormatException("Unexpected '" + tokens[pos] + "' in filter " + value);
            return result;
        }

        /// <summary>
        /// Lowest precedence: a~eq~1~and~b~eq~2~or~c~eq~3 becomes (a and b) or c, folded left to
        /// right with |.
        /// </summary>
        private static NCriteria ParseOr(List<string> t, ref int pos)
        {
            var left = ParseAnd(t, ref pos);
            while (pos < t.Count && t[pos].Equals("or", StringComparison.OrdinalIgnoreCase))
            {
                pos++;
                left = left | ParseAnd(t, ref pos);
            }
            return left;
        }

        private static NCriteria ParseAnd(List<string> t, ref int pos)
        {
            var left = ParseTerm(t, ref pos);
            while (pos < t.Count && t[pos].Equals("and", StringComparison.OrdinalIgnoreCase))
            {
                pos++;
                left = left & ParseTerm(t, ref pos);
            }
            return left;
        }

        /// <summary>
        /// Parses either a parenthesised group by re-entering ParseOr, or one three-token
        /// comparison.
        /// </summary>
        private static NCriteria ParseTerm(List<string> t, ref int pos)
        {
            if (pos >= t.Count)
                throw new FormatException("The filter ends too early");
            if (t[pos] == "(")
            {
                pos++;
                var inner = ParseOr(t, ref pos);
                if (pos >= t.Count || t[pos] != ")")
                    throw new FormatException("A ')' is missing in the filter");
                pos++;
                return inner;
            }
            // Tokens at pos, pos+1 and pos+2 must exist; with only a field and an operator left,
            // pos+2 equals Count and this throws.
            if (pos + 2 >= t.Count)
                throw new FormatException("A comparison needs a field, an operator and a value");
            string field = t[pos], op = t[pos + 1], raw = t[pos + 2];
            pos += 3;
            NCrType type;
            if (!Operators.TryGetValue(op, out type))
                throw new FormatException("Unknown filter operator " + op);
            // substringof names the value first: substringof~'text'~Field.
            if (op.Equals("substringof", StringComparison.OrdinalIgnoreCase))
            {
                // After the swap, substringof~'ab'~Name yields field Name, Contains, value ab.
                var swap = field; field = raw; raw = swap;
            }
            return new NCriteria(field, type, ParseValue(raw));
        }

        /// <summary>
        /// Forms are tried in a fixed order: quoted text, datetime, null, boolean, integer,
        /// decimal, then the raw token as text.
        /// </summary>
        private static object ParseValue(string raw)
        {
            // Strips the outer quotes and collapses doubled ones: 'O''Neil' becomes O'Neil.
            if (raw.StartsWith("'"))
                return raw.Substring(1, raw.Length - 2).Replace("''", "'");
            if (raw.StartsWith("datetime'", StringComparison.OrdinalIgnoreCase))
                return DateTime.Parse(raw.Substring(9, raw.Length - 10), CultureInfo.InvariantCulture);
            if (raw.Equals("null", StringComparison.OrdinalIgnoreCase))
                return null;
            bool b;
            if (bool.TryParse(raw, out b))
                return b;
            long l;
            if (long.TryParse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
            decimal d;
            if (decimal.TryParse(raw, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                return d;
            return raw;
        }

        // Splits on '~' outside quotes; parentheses are tokens of their own.
        private static List<string> Tokenize(string s)
        {
            var tokens = new List<string>();
            var cur = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'')
                {
                    // Inside quotes a doubled quote is kept as two characters and skipped, so it
                    // neither ends the quoted text nor splits the token.
                    if (quoted && i + 1 < s.Length && s[i + 1] == '\'') { cur.Append("''"); i++; continue; }
                    quoted = !quoted;
                    cur.Append(c);
                    continue;
                }
                // Outside quotes '~' only ends the current token, while parentheses also become
                // tokens; inside quotes all three are plain characters.
                if (!quoted && (c == '~' || c == '(' || c == ')'))
                {
                    if (cur.Length > 0) { tokens.Add(cur.ToString()); cur.Clear(); }
                    if (c != '~') tokens.Add(c.ToString());
                    continue;
                }
                cur.Append(c);
            }
            // An odd count of unpaired quotes leaves quoted set at the end.
            if (quoted)
                throw new FormatException("A quote is not closed in the filter");
            if (cur.Length > 0) tokens.Add(cur.ToString());
            return tokens;
        }
    }
}
