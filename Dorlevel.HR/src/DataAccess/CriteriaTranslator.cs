/*
 * Builds NHibernate restrictions from framework criteria by recursion. Groups combine their two
 * sides, and leaves resolve their field to a property by reflection and convert the value to that
 * property's type. Match serves the text comparisons. A null result means no restriction, so
 * callers must accept null.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using NHibernate;
using NHibernate.Criterion;

namespace Dorlevel.HR.DataAccess
{
    /// <summary>
    /// Turns the framework's criteria (as 032 parses them from a request) into an NHibernate
    /// restriction on a record type. Field names match the record's properties without regard
    /// to case, and values are converted to the property's type. Custom parameters are left to
    /// the business class that knows them.
    /// </summary>
    public static class CriteriaTranslator
    {
        /// <summary>
        /// Returns null when the criteria, or every leaf under them, gives nothing to restrict.
        /// </summary>
        public static ICriterion ToCriterion(Type type, NCriteria c)
        {
            if (c == null)
                return null;
            if (c.IsGroup)
            {
                var left = ToCriterion(type, c.Left);
                var right = ToCriterion(type, c.Right);
                // A side that yields null drops out, so a CustomParam joined with Name = x yields
                // just Name = x.
                if (left == null) return right;
                if (right == null) return left;
                // Any operator other than Or joins the two sides with And.
                return c.Operator == NCrOperator.Or ? (ICriterion)Restrictions.Or(left, right) : Restrictions.And(left, right);
            }
            if (c.Type == NCrType.CustomParam)
                return null;

            // An unknown field throws ArgumentException here, before any comparison is chosen.
            var property = FindProperty(type, c.Field);
            var name = property.Name;
            var text = property.PropertyType == typeof(string);
            switch (c.Type)
            {
                case NCrType.IsNull: return Restrictions.IsNull(name);
                case NCrType.IsNotNull: return Restrictions.IsNotNull(name);
                case NCrType.In:
                    // A null Value gives an empty In list; otherwise each item is converted to the
                    // property's type.
                    var values = (c.Value as IEnumerable ?? new object[0]).Cast<object>().Select(v => Convert(v, property.PropertyType)).ToArray();
                    return Restrictions.In(name, values);
                // Exact passes the value unchanged, so % and _ written by the caller act as
                // wildcards.
                case NCrType.Like: return Match(name, text, c, MatchMode.Exact);
                case NCrType.Contains: return Match(name, text, c, MatchMode.Anywhere);
                case NCrType.StartsWith: return Match(name, text, c, MatchMode.Start);
                case NCrType.EndsWith: return Match(name, text, c, MatchMode.End);
            }
            var value = Convert(c.Value, property.PropertyType);
            // SQL = NULL never matches, so a null value turns Equal into IsNull and NotEqual into
            // IsNotNull.
            if (value == null)
                return c.Type == NCrType.NotEqual ? Restrictions.IsNotNull(name) : Restrictions.IsNull(name);
            switch (c.Type)
            {
                case NCrType.Equal:
                    var eq = Restrictions.Eq(name, value);
                    // IgnoreCase applies only to string properties; on other types it is dropped.
                    return text && c.IgnoreCase ? eq.IgnoreCase() : eq;
                case NCrType.NotEqual:
                    var ne = Restrictions.Eq(name, value);
                    // Not over Eq leaves out rows whose column is NULL, because the comparison is
                    // unknown for them.
                    return Restrictions.Not(text && c.IgnoreCase ? ne.IgnoreCase() : ne);
                case NCrType.GreaterThan: return Restrictions.Gt(name, value);
                case NCrType.GreaterThanOrEqual: return Restrictions.Ge(name, value);
                case NCrType.LessThan: return Restrictions.Lt(name, value);
                case NCrType.LessThanOrEqual: return Restrictions.Le(name, value);
            }
            throw new NotSupportedException("Unsupported comparison " + c.Type);
        }

        public static PropertyInfo FindProperty(Type type, string field)
        {
            // The first public instance property whose name matches without case wins; for
            // example, the field employeeid finds EmployeeId.
            var property = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => string.Equals(p.Name, field, StringComparison.OrdinalIgnoreCase));
            if (property == null)
                throw new ArgumentException("Unknown field " + field + " of " + type.Name);
            return property;
        }

        public static object Convert(object value, Type type)
        {
            if (value == null)
                return null;
            // A Nullable target converts to its underlying type; for example, "5" for an int?
            // property becomes the int 5.
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, value);
            if (target == typeof(Guid))
                return new Guid(value.ToString());
            // Invariant culture makes "1.5" read as 1.5 whatever the server's culture; text that
            // cannot convert throws.
            return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        // Text matching; a column that is not text (a number, say) is compared as its text.
        private static ICriterion Match(string name, bool text, NCriteria c, MatchMode mode)
        {
            // A null Value becomes an empty pattern, which with Anywhere matches every non-null
            // row.
            var value = c.Value == null ? string.Empty : c.Value.ToString();
            // A non-text column is cast to string first, so Contains 12 on a number column matches
            // 512.
            IProjection column = text ? (IProjection)Projections.Property(name) : Projections.Cast(NHibernateUtil.String, Projections.Property(name));
            return c.IgnoreCase ? Restrictions.InsensitiveLike(column, value, mode) : Restrictions.Like(column, value, mode);
        }
    }
}
