using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;

namespace Dorlevel.HR.DataAccess.Mappings
{
    /// <summary>
    /// Maps a record class to the table HR_&lt;name without "DTO"&gt;: the key properties (assigned by
    /// the business layer) and every other property of a simple type (text, numbers, dates,
    /// flags, enums) as a column. Related objects and lists are not stored with the record.
    /// </summary>
    public abstract class HRClassMapping<T> : ClassMapping<T> where T : class
    {
        protected HRClassMapping(params string[] keys)
        {
            Table("HR_" + TableName(typeof(T).Name));
            Lazy(false);
            if (keys.Length == 1)
                Id(keys[0], m => m.Generator(Generators.Assigned));
            else
                ComposedId(m => { foreach (var k in keys) KeyPart(m, k); });
            foreach (var p in StoredProperties(typeof(T)).Where(p => !keys.Contains(p.Name)))
                Property(p.Name, m => { });
        }

        // The composed id takes its parts as member expressions (x => x.Part).
        private static void KeyPart(IComposedIdMapper<T> mapper, string name)
        {
            var property = typeof(T).GetProperty(name);
            var x = Expression.Parameter(typeof(T), "x");
            var lambda = Expression.Lambda(typeof(Func<,>).MakeGenericType(typeof(T), property.PropertyType), Expression.Property(x, property), x);
            var method = typeof(IMinimalPlainPropertyContainerMapper<T>).GetMethods()
                .Single(m => m.Name == "Property" && m.IsGenericMethodDefinition && m.GetParameters().Length == 2);
            method.MakeGenericMethod(property.PropertyType).Invoke(mapper, new object[] { lambda, (Action<IPropertyMapper>)(p => { }) });
        }

        public static PropertyInfo[] StoredProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType))
                .GroupBy(p => p.Name).Select(g => g.First())
                .ToArray();
        }

        private static bool IsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }

        private static string TableName(string name)
        {
            return name.EndsWith("DTO", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 3) : name;
        }
    }
}
