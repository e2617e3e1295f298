/*
 * Translates filter operator tokens such as "gte" into a RelationalOperator or into a comparison
 * symbol such as ">=", and tests whether a string is one of the tokens. Both translators return
 * their empty result for null or empty input. Otherwise they trim the token and then match it
 * case-sensitively.
 */
using System.Linq;

namespace HR.Rest.Core.Enums
{
    public class ExpressionOperatorsReservedWords
    {
        /// <summary>
        /// None is not part of ToList, so Contains("") returns false.
        /// </summary>
        public const string None = "";
        public const string Equal = "eq";
        public const string GreaterThanOrEqual = "gte";
        public const string GreaterThan = "gt";
        public const string LessThanOrEqual = "lte";
        public const string LessThan = "lt";
        public const string NotEqual = "neq";
        public const string Like = "like";


        public static RelationalOperator GetExpression(string reservedWord)
        {
            if (string.IsNullOrEmpty(reservedWord))
            {
                return RelationalOperator.None;
            }

            reservedWord = reservedWord.Trim();

            // Matching is case-sensitive: " gte " gives GreaterThanOrEqual, but "GTE" gives None.
            switch (reservedWord)
            {
                case Equal:
                    return RelationalOperator.Equal;
                case GreaterThanOrEqual:
                    return RelationalOperator.GreaterThanOrEqual;
                case GreaterThan:
                    return RelationalOperator.GreaterThan;
                case LessThanOrEqual:
                    return RelationalOperator.LessThanOrEqual;
                case LessThan:
                    return RelationalOperator.LessThan;
                case NotEqual:
                    return RelationalOperator.NotEqual;
                // There is no RelationalOperator for "like", so it returns None just as an unknown
                // token does. GetExpressionOperator returns "like" itself instead.
                case Like:
                    return RelationalOperator.None;
                default:
                    return RelationalOperator.None;
            }
        }

        public static string GetExpressionOperator(string reservedWord)
        {
            if (string.IsNullOrEmpty(reservedWord))
            {
                return "";
            }

            reservedWord = reservedWord.Trim();

            switch (reservedWord)
            {
                case Equal:
                    return "=";
                case GreaterThanOrEqual:
                    return ">=";
                case GreaterThan:
                    return ">";
                case LessThanOrEqual:
                    return "<=";
                case LessThan:
                    return "<";
                case NotEqual:
                    return "!=";
                case Like:
                    // Returned as the word itself because it has no symbol. Every other token maps
                    // to a comparison symbol, for example "neq" to "!=".
                    return Like;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Tum semantic'leri return eder.
        /// </summary>
        /// <returns></returns>
        public static string[] ToList()
        {
            // A new array is built on every call.
            return new[]
            {
                Equal,
                GreaterThan,
                GreaterThanOrEqual,
                LessThan,
                LessThanOrEqual,
                NotEqual,
                Like
            };
        }


        /// <summary>
        /// Exp.Op  keylerine sahip mi ?
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static bool Contains(string expression)
        {

            // Matches the string as given or lowercased, but does not trim it: "GT" is true, " gt"
            // is false.
            if (ToList().Contains(expression) ||
                ToList().Contains(expression.ToLower()))
            {
                return true;
            }

            return false;
        }
    }
}
