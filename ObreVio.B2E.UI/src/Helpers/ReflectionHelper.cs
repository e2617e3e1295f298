/*
 * Reflection helpers. One reads the NDBValue attribute of a named enum member; the others fetch
 * attributes of a given type from any attribute provider and are used as extension methods, as in
 * NotificationHelper.
 */
using ObreVio.Objects.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ObreVio.B2E.UI.Helpers
{
    public static class ReflectionHelper
    {
        public static object GetNDbValue(Type enumType, string enumValueString)
        {
            MemberInfo[] memberInfo = enumType.GetMember(enumValueString);
            // GetMember matches by name only, so the result is narrowed to the member that
            // enumType itself declares. enumValueString must name such a member.
            MemberInfo member = memberInfo.FirstOrDefault(m => m.DeclaringType == enumType);
            object[] attributes = member.GetCustomAttributes(typeof(NDBValueAttribute), false);
            if (attributes.Count() > 0)
                return ((NDBValueAttribute)attributes[0]).Value;

            return null;
        }

        /// <summary>
        /// Also searches inherited attributes, and returns the first match or null when there is
        /// none.
        /// </summary>
        public static T GetAttribute<T>(this ICustomAttributeProvider provider) where T : Attribute
        {
            var attributes = provider.GetCustomAttributes(typeof(T), true);

            if (attributes.Length == 0)
                return default(T);

            return attributes[0] as T;
        }

        public static IEnumerable<T> GetAttributes<T>(this ICustomAttributeProvider source, bool inherit) where T : Attribute
        {
            var attributes = source.GetCustomAttributes(typeof(T), inherit);

            if (attributes == null)
                return Enumerable.Empty<T>();

            return (T[])attributes;
        }
    }
}
