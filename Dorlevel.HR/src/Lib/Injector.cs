/*
 * Each InjectFrom overload ends in Copy, which builds a new instance of the target's runtime type
 * and fills it from the source's public, readable, non-indexed properties. The target itself is
 * never written; it only supplies the type. A field list limits the copy to the named properties,
 * while a null, empty or blank-only list copies all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Lib
{
    /// <summary>
    /// Copies properties by name into a new object of the target's type: all readable ones, or
    /// only the requested fields (the REST "fields" selection).
    /// </summary>
    public static class Injector
    {
        public static T InjectFrom<T>(this T target, object source, IEnumerable<string> fields)
        {
            // Blank names are dropped and the rest are trimmed and matched case-insensitively, so
            // " id " selects Id.
            var wanted = fields == null ? null : new HashSet<string>(fields.Where(f => !string.IsNullOrWhiteSpace(f)).Select(f => f.Trim()), StringComparer.OrdinalIgnoreCase);
            return Copy(target, source, wanted == null || wanted.Count == 0 ? null : wanted);
        }

        public static T InjectFrom<T>(this T target, object source, FilterDTO filter)
        {
            return target.InjectFrom(source, filter?.Fields);
        }

        /// <summary>Copies every property that source and target share.</summary>
        public static T InjectFrom<T>(this object target, object source, bool ignoreCase)
        {
            return Copy((T)target, source, null, ignoreCase);
        }

        private static T Copy<T>(T target, object source, ISet<string> fields, bool ignoreCase = true)
        {
            var type = target != null ? target.GetType() : typeof(T);
            // A null target falls back to T; the type needs a public parameterless constructor.
            var result = (T)Activator.CreateInstance(type);
            if (source == null)
                return result;

            var flags = BindingFlags.Public | BindingFlags.Instance | (ignoreCase ? BindingFlags.IgnoreCase : 0);
            foreach (var from in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                if (fields != null && !fields.Contains(from.Name))
                    continue;

                var to = type.GetProperty(from.Name, flags);
                // Values are not converted: a long source property is skipped for an int target.
                if (to != null && to.CanWrite && to.PropertyType.IsAssignableFrom(from.PropertyType))
                    to.SetValue(result, from.GetValue(source));
            }
            return result;
        }
    }
}
