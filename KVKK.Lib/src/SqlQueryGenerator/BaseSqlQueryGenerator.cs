/*
 * Turns entity classes and simple lambda filters into SQL text and Dapper parameter sets by
 * reading the Key, NotMapped, Column and Table attributes through reflection. Concrete subclasses
 * write the dialect-specific query text through the abstract members, while the shared helpers
 * here build column lists, VALUES placeholders, SET pairs and WHERE clauses. The text and its
 * parameters come from separate calls, so they line up only because both sides name parameters
 * after the C# property name and skip the same properties. Entity values travel as parameters, but
 * values taken from filter expressions are written into the SQL as literals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Dapper;
using KVKK.Entity;
using KVKK.Lib.Helpers;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Permission;

namespace KVKK.Lib.SqlQueryGenerator
{
    public abstract class BaseSqlQueryGenerator
    {
        /// <summary>
        /// The query methods return only text; each is paired by the caller with the matching
        /// parameter builder below, for example GenerateInsertQuery with
        /// GenerateInsertQueryParameters.
        /// </summary>
        public abstract string GenerateGetQuery<T>() where T : KVKKEntity;

        public abstract string GenerateGetAllQuery<T>() where T : KVKKEntity;

        public abstract string GenerateGetByExpressionQuery<T>(Expression<Func<T, bool>> expression) where T : KVKKEntity;

        public abstract string GenerateInsertQuery(KVKKEntity entity);

        public abstract string GenerateUpdateQuery(KVKKEntity entity);

        public abstract string GenerateDeleteQuery(KVKKEntity entity);

        public abstract string GenerateDeleteAllQuery(KVKKEntity entity);

        public abstract string IsSsoUserValidQuery();

        public abstract string IsBPUserValidQuery();

        public abstract string IsSsoUserHasRightQuery();

        public abstract string IsBPUserHasRightQuery();

        public abstract string GenerateFirmQueryForDorlevel();

        public abstract string GenerateFirmQueryForBP();

        public abstract string GenerateFirmQueryForLogo();

        public abstract string GenerateCompanyByFirmQueryForDorlevel();

        public abstract string GenerateCompanyByFirmQueryForBP();

        public abstract string GeneratePermissionAnonymGridQueryForDorlevel();
        public abstract string GeneratePermissionAnonymGridQueryForDorlevelHrWithPayroll();
        public abstract string GeneratePermissionAnonymGridQueryForTigerHrWithPayroll();
        public abstract string GeneratePermissionAnonymGridQueryForBP();

        public abstract string GeneratePermissionAnonymGridQueryForWithoutPayroll();

        public abstract string GeneratePermissionExistsByEmployeeIdAndModelIdQuery();

        public abstract string GenerateMultiplePermissionGridQueryForDorlevel();
        public abstract string GenerateMultiplePermissionGridQueryForBP();
        public abstract string GenerateMultiplePermissionGridQueryForWithoutPayroll();
        public abstract string GenerateMultiplePermissionGridQueryForTigeHrWithPayroll();
        public abstract IList<string> GenerateMakeAnonymousQueryList(IEnumerable<TableColumnModel> tableColumnModels);

        public abstract string GenerateMakeAnonymousQuery(TableColumnModel tableColumnModel);

        public abstract string GenerateGetFirstNotNullQuery(FirstItemModel firstItemModel);

        public abstract IList<string> GenerateSelectAnonymousQueryList(IEnumerable<TableColumnModel> tableColumnModels);

        public abstract string GenerateMultipleAddPermissionEmployeeGridListQueryForDorlevel(MultiplePermissionFilterDTO filter);
        public abstract string GenerateMultipleAddPermissionEmployeeGridListQueryForBP(MultiplePermissionFilterDTO filter);
        public abstract string GenerateMultipleAddPermissionEmployeeGridListQueryForWithoutPayroll(MultiplePermissionFilterDTO filter);
        public abstract string GenerateMultipleAddPermissionEmployeeGridListQueryForTigeHrWithPayroll(MultiplePermissionFilterDTO filter);

        /// <summary>
        /// These write into a StringBuilder supplied by the caller instead of returning text, so
        /// the filter conditions are appended to a query that is already being built.
        /// </summary>
        public abstract void ArrangeCommonFiltersForPermissionFilterDTO(PermissionFilterDTO permissionFilter,
        StringBuilder builder);

        public abstract void ArrangeFiltersForPermissionFilterDTOForDorlevel(PermissionFilterDTO permissionFilter,
            StringBuilder builder);

        public abstract void ArrangeFiltersForPermissionFilterDTOForBP(PermissionFilterDTO permissionFilter,
            StringBuilder builder);

        public abstract void ArrangeFiltersForPermissionFilterDTOForWithoutPayroll(PermissionFilterDTO permissionFilter,
            StringBuilder builder);

        public abstract void ArrangeFiltersForMultiplePermissionFilterDTOForDorlevel(
            MultiplePermissionFilterDTO permissionFilter, StringBuilder builder);

        public abstract void ArrangeFiltersForMultiplePermissionFilterDTOForBP(MultiplePermissionFilterDTO permissionFilter, StringBuilder builder);

        public abstract void ArrangeFiltersForMultiplePermissionFilterDTOForWithoutPayroll(
            MultiplePermissionFilterDTO permissionFilter, StringBuilder builder);

        public abstract string GenerateGetPermissionByEmployeeIdAndModelIdQuery();

        public abstract string CreateVersionTableQuery();

        public abstract string VersionTableExistsQuery();


        public abstract string GetAllWorkAreaQuery();

        public abstract string GeneratePKColumnNameQuery(string tableName);
        public DynamicParameters GenerateGetQueryParameters<T>(object id) where T : KVKKEntity
        {

            var keyProperty = GetKeyProperty(typeof(T));
            if (keyProperty == null)
            {
                throw new ArgumentNullException(nameof(keyProperty));
            }

            var parameters = new DynamicParameters();
            parameters.Add(keyProperty.Name, id);
            return parameters;
        }

        public DynamicParameters GenerateInsertQueryParameters(KVKKEntity entity)
        {
            var parameters = new DynamicParameters();
            var properties = entity.GetType().GetProperties();
            foreach (var property in properties)
            {
                if (IsKey(property) || IsNotMapped(property))
                {
                    continue;
                }
                parameters.Add(property.Name, property.GetValue(entity));
            }

            return parameters;
        }

        /// <summary>
        /// Unlike the insert set, the key is kept here. GetUpdateValues leaves the key out of the
        /// SET pairs, so its parameter is still available to a condition in the update text.
        /// </summary>
        public DynamicParameters GenerateUpdateQueryParameters(KVKKEntity entity)
        {
            var parameters = new DynamicParameters();
            var properties = entity.GetType().GetProperties();
            foreach (var property in properties)
            {
                if (IsNotMapped(property))
                {
                    continue;
                }
                parameters.Add(property.Name, property.GetValue(entity));
            }

            return parameters;
        }

        /// <summary>
        /// Carries only the key's current value. Every other property is ignored.
        /// </summary>
        public DynamicParameters GenerateDeleteQueryParameters(KVKKEntity entity)
        {
            var keyProperty = GetKeyProperty(entity.GetType());
            if (keyProperty == null)
            {
                throw new ArgumentNullException(nameof(keyProperty));
            }

            var parameters = new DynamicParameters();
            parameters.Add(keyProperty.Name, keyProperty.GetValue(entity));
            return parameters;
        }

        /// <summary>
        /// Mask is given the column's DbType so the provider sends it as that type and does not
        /// infer one from the CLR value. The separate variant below uses the same Mask name without
        /// EmployeeId.
        /// </summary>
        public DynamicParameters GenerateMakeAnonymousQueryParameters(string employeeId, object mask, DbType columnDbType)
        {
            var parameters = new DynamicParameters();
            parameters.Add($"Mask", mask, columnDbType);
            parameters.Add("EmployeeId", employeeId);
            return parameters;
        }

        public DynamicParameters GenerateMakeAnonymousSeperateQueryParameters(object mask, DbType columnDbType)
        {
            var parameters = new DynamicParameters();
            parameters.Add($"Mask", mask, columnDbType);
            return parameters;
        }

        /// <summary>
        /// Uses the class-level [Table] name when present and otherwise the bare class name.
        /// </summary>
        protected string GetTableName(Type type)
        {
            var attribute = ReflectionHelper.GetAttribute<TableAttribute>(type);

            return attribute != null ? attribute.Name : type.Name;
        }

        protected string GetColumnNames(KVKKEntity entity)
        {
            return GetColumnNames(entity.GetType().GetProperties());
        }

        /// <summary>
        /// A comma is written before each column except the first one written. Example:
        /// properties Id, Name and Tmp, with Tmp NotMapped, give "Name".
        /// </summary>
        protected string GetColumnNames(IEnumerable<PropertyInfo> properties)
        {
            var builder = new StringBuilder();
            foreach (var property in properties)
            {
                if (IsKey(property) || IsNotMapped(property))
                {
                    continue;
                }

                var columnName = GetColumnName(property);
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                builder.Append(columnName);
            }

            return builder.ToString();
        }

        protected string GetUpdateValues(KVKKEntity entity)
        {
            return GetUpdateValues(entity.GetType().GetProperties());
        }

        protected string GetUpdateValues(IEnumerable<PropertyInfo> properties)
        {
            var builder = new StringBuilder();

            foreach (var property in properties)
            {
                if (IsKey(property) || IsNotMapped(property))
                {
                    continue;
                }

                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }

                // The column comes from [Column] but the placeholder comes from the property name,
                // which matches how the parameter builders above name their values.
                builder.AppendFormat("{0} = @{1}", GetColumnName(property), property.Name);
            }

            return builder.ToString();
        }

        protected string GetPropertyNamesWithAt(KVKKEntity entity)
        {
            return GetPropertyNamesWithAt(entity.GetType().GetProperties());
        }

        /// <summary>
        /// These placeholders must skip the same properties as GetColumnNames so that VALUES lines
        /// up one-to-one with the column list. The same comma rule applies.
        /// </summary>
        protected string GetPropertyNamesWithAt(IEnumerable<PropertyInfo> properties)
        {
            var builder = new StringBuilder();

            foreach (var property in properties)
            {
                if (IsKey(property) || IsNotMapped(property))
                {
                    continue;
                }

                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }

                builder.Append("@").Append(property.Name);
            }

            return builder.ToString();
        }

        /// <summary>
        /// These helpers only test whether the attribute is present; its arguments are not read.
        /// </summary>
        protected static bool IsKey(PropertyInfo prop)
        {
            return ReflectionHelper.GetAttribute<KeyAttribute>(prop) != null;
        }

        protected static bool IsNotMapped(PropertyInfo prop)
        {
            return ReflectionHelper.GetAttribute<NotMappedAttribute>(prop) != null;
        }

        protected static string GetColumnName(PropertyInfo prop)
        {
            var attribute = ReflectionHelper.GetAttribute<ColumnAttribute>(prop);
            return attribute != null ? attribute.Name : prop.Name;
        }

        /// <summary>
        /// Returns the first property with [Key] in the order GetProperties yields, or null when
        /// there is none. Callers above turn that null into an exception.
        /// </summary>
        protected PropertyInfo GetKeyProperty(Type type)
        {
            var properties = type.GetProperties();
            foreach (var property in properties)
            {
                var attribute = ReflectionHelper.GetAttribute<KeyAttribute>(property);

                if (attribute != null)
                {
                    return property;
                }
            }

            return null;
        }

        /// <summary>
        /// Supports a single binary comparison whose left side is a member, or a boolean member
        /// alone. The expression's comparison operator is written, and a null value is compared
        /// with IS or IS NOT. For example, x =&gt; x.Id &gt; 5 yields "WHERE Id&gt;5". Any other
        /// body gives a null here and throws NullReferenceException.
        /// </summary>
        protected string GetWhereClause<T>(Expression<Func<T, bool>> expression) where T : KVKKEntity
        {
            var sb = new StringBuilder();
            sb.Append("WHERE ");
            // A boolean member on its own, such as x => x.IsActive, becomes "WHERE IsActive=1".
            if (expression.Body is MemberExpression)
            {
                return sb.Append(ProcessLeftExpression(expression.Body)).Append("=1").ToString();
            }
            var binaryExpression = expression.Body as BinaryExpression;
            var keyPropertyName = ProcessLeftExpression(binaryExpression.Left);
            var keyPropertyValue = ProcessRightExpression(binaryExpression.Right);
            // The check compares formatted text, so only a real null switches to IS or IS NOT. A
            // string "NULL" becomes N'NULL' and stays a normal comparison. For example, x =>
            // x.Name != null gives "WHERE Name IS NOT NULL".
            var sqlOperator = GetSqlOperator(binaryExpression.NodeType, keyPropertyValue == "NULL");
            sb.Append(keyPropertyName).Append(sqlOperator).Append(keyPropertyValue);

            return sb.ToString();
        }

        private static string GetSqlOperator(ExpressionType nodeType, bool isNull)
        {
            switch (nodeType)
            {
                case ExpressionType.Equal: return isNull ? " IS " : "=";
                case ExpressionType.NotEqual: return isNull ? " IS NOT " : "<>";
                case ExpressionType.GreaterThan: return ">";
                case ExpressionType.GreaterThanOrEqual: return ">=";
                case ExpressionType.LessThan: return "<";
                case ExpressionType.LessThanOrEqual: return "<=";
                default: throw new ArgumentException("Unsupported expression type");
            }
        }

        private string ProcessLeftExpression(Expression expression)
        {
            // Comparing values of different numeric or nullable types wraps the member in a
            // Convert node. Only one such layer is removed: x => x.Count == 5L with an int Count
            // still resolves to Count.
            if (expression.NodeType == ExpressionType.Convert)
            {
                expression = ((UnaryExpression)expression).Operand;
            }

            if (expression is MemberExpression)
            {
                var memberExpression = (MemberExpression)expression;
                var member = memberExpression.Member;

                // The emitted name follows [Column] in the same way GetColumnName does, so filters
                // use the real column name.
                var attribute = ReflectionHelper.GetAttribute<ColumnAttribute>(member);
                return attribute != null ? attribute.Name : member.Name;
            }

            throw new ArgumentException("Unsupported expression type");
        }

        private string ProcessRightExpression(Expression expression)
        {
            if (expression is ConstantExpression)
            {
                return FormatLiteral(((ConstantExpression)expression).Value);
            }

            // Captured locals and fields arrive as MemberExpression and conversions as
            // UnaryExpression. The node is compiled and run to read its current value, so x =>
            // x.Id == id uses the value id holds at call time. Each such call compiles a new
            // delegate. A right side that refers to the lambda's own parameter cannot be compiled
            // alone and throws.
            if (expression is MemberExpression || expression is UnaryExpression)
            {
                var getValueExpression = Expression.Lambda(expression).Compile();
                var value = getValueExpression.DynamicInvoke();

                return FormatLiteral(value);
            }

            throw new ArgumentException("Unsupported expression type");
        }

        /// <summary>
        /// Strings, chars and Guids become N'...' with single quotes doubled. Example: O'Neil
        /// becomes N'O''Neil'. Null becomes NULL, booleans 1 or 0, dates a quoted invariant text,
        /// and other types are formatted with the invariant culture.
        /// </summary>
        private static string FormatLiteral(object value)
        {
            if (value == null)
            {
                return "NULL";
            }
            // bool is tested on its own because it would otherwise reach the text formatting below
            // and be written as True or False.
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            // Checked before the IFormattable branch because DateTime also implements
            // IFormattable. The fixed pattern keeps milliseconds and has no culture-dependent
            // separators.
            if (value is DateTime)
            {
                return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            var formattable = value as IFormattable;
            // The invariant culture keeps '.' as the decimal separator under cultures that use a
            // comma, so 1.5m is written as 1.5 and not 1,5.
            var text = formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
            // Guids are formatted first and then quoted like strings. The N prefix makes the
            // literal Unicode, so non-ASCII text is kept.
            if (value is string || value is char || value is Guid)
            {
                return "N'" + text.Replace("'", "''") + "'";
            }

            return text;
        }

        /// <summary>
        /// Only EmployeeId is bound, with its type inferred from the string.
        /// </summary>
        public DynamicParameters GenerateSelectAnonymousQueryParameters(string employeeId)
        {
            var parameters = new DynamicParameters();
            parameters.Add("EmployeeId", employeeId);
            return parameters;
        }
    }
}
