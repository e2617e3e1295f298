/*
 * Maps the words "and", "or" and "not" to LogicalOperator values or to the symbols "&&" and "||",
 * and tests membership. Unlike the relational tokens, input is trimmed and lowercased before
 * matching, so " AND " gives And.
 */
using System.Linq;

namespace HR.Rest.Core.Enums
{
    public class LogicalOperatorsReservedWords
    {
        public const string And = "and";
        public const string Or = "or";
        public const string Not = "not";

        public static LogicalOperator GetExpression(string reservedWord)
        {
            // Null or empty input returns None before Trim is reached.
            if (string.IsNullOrEmpty(reservedWord))
            {
                return LogicalOperator.None;
            }

            reservedWord = reservedWord.Trim();

            switch (reservedWord.ToLower())
            {
                case And:
                    return LogicalOperator.And;
                case Or:
                    return LogicalOperator.Or;
                case Not:
                    return LogicalOperator.Not;
                default:
                    return LogicalOperator.None;
            }
        }

        public static string GetExpressionOperator(string reservedWord)
        {
            if (string.IsNullOrEmpty(reservedWord))
            {
                return "";
            }

            reservedWord = reservedWord.Trim();


            switch (reservedWord.ToLower())
            {
                case And:
                    return "&&";
                case Or:
                    return "||";
                // "not" has its own enum value in GetExpression, but here it yields an empty
                // string, the same as an unknown word.
                case Not:
                    return "";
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
            return new[]
            {
                And,
                Or,
                Not
            };
        }

        /// <summary>
        /// Exp.Op  keylerine sahip mi ?
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static bool Contains(string expression)
        {

            // Checks the word as given and lowercased, without trimming: "OR" is true, " or" is
            // false.
            if (ToList().Contains(expression) ||
                ToList().Contains(expression.ToLower()))
            {
                return true;
            }

            return false;
        }
    }
}
