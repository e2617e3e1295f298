/*
 * Builds expression trees over T from a QueryParameter, so filtering, sorting and paging run
 * through the IQueryable provider. RSLinqWhere folds every clause into one predicate through
 * GetCondition, which resolves the property with FindProperty, converts the text with ConvertValue
 * and sends ordering operators to Compare. Clauses or sort keys that name no public property are
 * skipped silently. The methods share no state, and chained as Where, OrderBy, Offset, Limit they
 * page over filtered, sorted rows.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using HR.Rest.Core.Enums;
using HR.Rest.Core.Models.Common;

namespace HR.Rest.Core.Extensions
{
    /// <summary>
    /// Applies a parsed QueryParameter (where clauses, sort fields, offset and limit) to an
    /// in-memory list, as QueryStringHelper.ApplyQuery does.
    /// </summary>
    public static class QueryableExtensions
    {
        public static IQueryable<T> RSLinqWhere<T>(this IQueryable<T> source, QueryParameter queryParams)
        {
            if (queryParams.QueryClauses == null || !queryParams.QueryClauses.Any())
                return source;

            var item = Expression.Parameter(typeof(T), "x");
            Expression body = null;
            string joinOperand = null;
            foreach (var clause in queryParams.QueryClauses)
            {
                var condition = GetCondition(item, clause);
                // operand is the operator stored on the previous clause. A skipped clause still
                // overwrites joinOperand, so the operator before it is lost and its own operator
                // joins the next kept clause.
                var operand = joinOperand;
                // The parser stores a logical operator on the clause before it, so it joins the
                // next clause to the conditions before.
                joinOperand = clause.LogicalOperand;
                if (condition == null)
                    continue;

                // There is no precedence: conditions fold left to right. With And stored on A and
                // Or on B, the result is (A && B) || C, and Not joins a clause as AND NOT.
                switch (LogicalOperatorsReservedWords.GetExpression(operand))
                {
                    case LogicalOperator.Or:
                        body = body == null ? condition : Expression.OrElse(body, condition);
                        break;
                    case LogicalOperator.Not:
                        body = body == null ? Expression.Not(condition) : Expression.AndAlso(body, Expression.Not(condition));
                        break;
                    default:
                        body = body == null ? condition : Expression.AndAlso(body, condition);
                        break;
                }
            }

            return body == null ? source : source.Where(Expression.Lambda<Func<T, bool>>(body, item));
        }

        public static IQueryable<T> RSLinqOrderBy<T>(this IQueryable<T> source, QueryParameter queryParams)
        {
            var ordered = false;
            foreach (var sort in queryParams.SortFields)
            {
                // SortFields must not be null. An unmatched key leaves ordered false, so the next
                // matched key still gets OrderBy.
                var property = FindProperty(typeof(T), sort.Key);
                if (property == null)
                    continue;

                var item = Expression.Parameter(typeof(T), "x");
                var key = Expression.Lambda(Expression.Property(item, property), item);
                // For example, {Name: Asc, Age: Desc} yields OrderBy(x =>
                // x.Name).ThenByDescending(x => x.Age), following SortFields' enumeration order.
                var method = (ordered ? "ThenBy" : "OrderBy") + (sort.Value == SortOrderType.Desc ? "Descending" : "");
                source = (IQueryable<T>)source.Provider.CreateQuery(Expression.Call(typeof(Queryable), method,
                    new[] { typeof(T), property.PropertyType }, source.Expression, Expression.Quote(key)));
                ordered = true;
            }
            return source;
        }

        public static IQueryable<T> RSLinqOffset<T>(this IQueryable<T> source, QueryParameter queryParams)
        {
            // Zero or a negative value means no skip. Chained before Limit, offset 20 with limit
            // 10 returns rows 21 to 30.
            return queryParams.Offset > 0 ? source.Skip(queryParams.Offset) : source;
        }

        public static IQueryable<T> RSLinqLimit<T>(this IQueryable<T> source, QueryParameter queryParams)
        {
            return queryParams.Limit > 0 ? source.Take(queryParams.Limit) : source;
        }

        private static Expression GetCondition(ParameterExpression item, QueryClause clause)
        {
            var property = FindProperty(item.Type, clause.LeftStatement);
            if (property == null)
                return null;

            var member = Expression.Property(item, property);
            // Like lowercases both sides with the current culture and matches a substring.
            // Asterisks are trimmed from the pattern's ends only, so "*ali*" matches "Alice", but
            // "a*i" keeps its asterisk as a literal character.
            if (clause.ExpressionOperand != null && clause.ExpressionOperand.Trim() == ExpressionOperatorsReservedWords.Like)
            {
                var text = Expression.Call(Expression.Convert(member, typeof(object)), typeof(object).GetMethod("ToString"));
                // Boxing lets one null test serve both reference and nullable types, and AndAlso
                // short-circuits, so ToString is never called on null.
                var notNull = Expression.NotEqual(Expression.Convert(member, typeof(object)), Expression.Constant(null));
                var contains = Expression.Call(Expression.Call(text, "ToLower", Type.EmptyTypes), "Contains", Type.EmptyTypes,
                    Expression.Constant((clause.RightStatement ?? string.Empty).Trim('*').ToLower()));
                return Expression.AndAlso(notNull, contains);
            }

            // The value is converted before the operator is known, so bad text throws even when
            // the operator is unknown. An empty value for a non-nullable value-type property gives
            // null, which Expression.Constant rejects.
            var value = Expression.Constant(ConvertValue(clause.RightStatement, property.PropertyType), property.PropertyType);
            switch (ExpressionOperatorsReservedWords.GetExpression(clause.ExpressionOperand))
            {
                case RelationalOperator.Equal:
                    return Expression.Equal(member, value);
                case RelationalOperator.NotEqual:
                    return Expression.NotEqual(member, value);
                case RelationalOperator.GreaterThan:
                    return Compare(member, value, ExpressionType.GreaterThan);
                case RelationalOperator.GreaterThanOrEqual:
                    return Compare(member, value, ExpressionType.GreaterThanOrEqual);
                case RelationalOperator.LessThan:
                    return Compare(member, value, ExpressionType.LessThan);
                case RelationalOperator.LessThanOrEqual:
                    return Compare(member, value, ExpressionType.LessThanOrEqual);
                default:
                    // An unrecognised operator returns null, so RSLinqWhere skips the clause.
                    return null;
            }
        }

        /// <summary>
        /// Strings compare ordinally through string.Compare; other types use their operators.
        /// </summary>
        private static Expression Compare(Expression member, Expression value, ExpressionType type)
        {
            if (member.Type == typeof(string))
            {
                // For example, comparing "b" with "a", CompareOrdinal returns a positive number,
                // so GreaterThan against 0 holds. A null string sorts before any other string.
                member = Expression.Call(typeof(string).GetMethod("CompareOrdinal", new[] { typeof(string), typeof(string) }), member, value);
                value = Expression.Constant(0);
            }
            // Types without the operator, such as bool, make MakeBinary throw
            // InvalidOperationException.
            return Expression.MakeBinary(type, member, value);
        }

        private static object ConvertValue(string value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            // Empty text stays "" for a string property but means null for every other type.
            if (value == null || (value.Length == 0 && target != typeof(string)))
                return null;
            if (target.IsEnum)
                return Enum.Parse(target, value, true);
            if (target == typeof(Guid))
                return Guid.Parse(value);
            // With the invariant culture, "1.5" parses the same whatever the server's locale.
            // Unparseable text throws FormatException.
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            // The match is on the trimmed name, case-insensitive and public instance only. Two
            // properties that differ only by case make GetProperty throw AmbiguousMatchException.
            return string.IsNullOrWhiteSpace(name)
                ? null
                : type.GetProperty(name.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }
    }
}
