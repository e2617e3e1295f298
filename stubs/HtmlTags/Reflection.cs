// Stand-in for the HtmlTags library's reflection helpers (fork namespace UIBoilerplate.HtmlTags.Reflection).
// Written from the calls in UIBoilerplate.Semantic.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace UIBoilerplate.HtmlTags.Reflection
{
    /// <summary>A property path read from an expression such as x => x.Address.City.</summary>
    public class Accessor
    {
        readonly PropertyInfo[] _chain;

        public Accessor(IEnumerable<PropertyInfo> chain)
        {
            _chain = chain.ToArray();
        }

        /// <summary>The last property of the path.</summary>
        public PropertyInfo InnerProperty => _chain[_chain.Length - 1];

        public string Name => InnerProperty.Name;

        public Type PropertyType => InnerProperty.PropertyType;

        /// <summary>The type that holds the last property (the model for a one-step path).</summary>
        public Type OwnerType => _chain.Length > 1 ? _chain[_chain.Length - 2].PropertyType : InnerProperty.ReflectedType;

        /// <summary>The path as MVC names a field, e.g. "Address.City".</summary>
        public string FieldName => string.Join(".", _chain.Select(p => p.Name));

        /// <summary>Follows the path from the target; a null on the way gives null.</summary>
        public object GetValue(object target)
        {
            foreach (var property in _chain)
            {
                if (target == null) return null;
                target = property.GetValue(target, null);
            }
            return target;
        }
    }

    public static class ReflectionExtensions
    {
        static readonly Type[] IntegerTypes = { typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong) };
        static readonly Type[] FloatTypes = { typeof(float), typeof(double), typeof(decimal) };

        public static Accessor ToAccessor<T>(this Expression<Func<T, object>> expression) => new Accessor(Members(expression));

        /// <summary>The dotted property path of the expression, a boxing conversion stripped.</summary>
        public static string GetExpressionText(this LambdaExpression expression) =>
            string.Join(".", Members(expression).Select(p => p.Name));

        static IEnumerable<PropertyInfo> Members(LambdaExpression expression)
        {
            var body = expression.Body;
            while (body is UnaryExpression unary && (body.NodeType == ExpressionType.Convert || body.NodeType == ExpressionType.ConvertChecked))
                body = unary.Operand;
            var chain = new List<PropertyInfo>();
            while (body is MemberExpression member)
            {
                chain.Insert(0, member.Member as PropertyInfo
                    ?? throw new ArgumentException("Only properties can be used: " + expression));
                body = member.Expression;
            }
            if (chain.Count == 0) throw new ArgumentException("Not a property expression: " + expression);
            return chain;
        }

        public static bool HasAttribute<T>(this Accessor accessor) where T : Attribute => accessor.InnerProperty.HasAttribute<T>();

        public static T GetAttribute<T>(this Accessor accessor) where T : Attribute => accessor.InnerProperty.GetAttribute<T>();

        public static bool HasAttribute<T>(this MemberInfo member) where T : Attribute => member.GetAttribute<T>() != null;

        public static T GetAttribute<T>(this MemberInfo member) where T : Attribute =>
            (T)member.GetCustomAttributes(typeof(T), true).FirstOrDefault();

        public static bool IsNullable(this Type type) => Nullable.GetUnderlyingType(type) != null;

        public static Type GetInnerTypeFromNullable(this Type type) => Nullable.GetUnderlyingType(type);

        public static bool IsNullableEnum(this Type type) => type.IsNullable() && type.GetInnerTypeFromNullable().IsEnum;

        public static bool IsTypeOrNullableOf<T>(this Type type) => type == typeof(T) || Nullable.GetUnderlyingType(type) == typeof(T);

        static Type Bare(Accessor accessor) => Nullable.GetUnderlyingType(accessor.PropertyType) ?? accessor.PropertyType;

        public static bool IsInteger(this Accessor accessor) => IntegerTypes.Contains(Bare(accessor));

        public static bool IsNumeric(this Accessor accessor) => accessor.IsInteger() || FloatTypes.Contains(Bare(accessor));

        public static bool IsDatetime(this Accessor accessor) => Bare(accessor) == typeof(DateTime);
    }
}
