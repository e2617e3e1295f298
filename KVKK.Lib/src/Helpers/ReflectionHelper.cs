using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace KVKK.Lib.Helpers
{
    /// <summary>
    /// Attribute look-ups and subclass discovery for the query generator and the Dapper maps.
    /// </summary>
    public static class ReflectionHelper
    {
        public static T GetAttribute<T>(MemberInfo member) where T : Attribute
        {
            return member.GetCustomAttributes(typeof(T), true).OfType<T>().FirstOrDefault();
        }

        /// <summary>The concrete subclasses of T in T's own assembly.</summary>
        public static IList<Type> GetSubClassesOfType<T>()
        {
            return typeof(T).Assembly.GetTypes().Where(type => type.IsClass && !type.IsAbstract && type.IsSubclassOf(typeof(T))).ToList();
        }
    }
}
