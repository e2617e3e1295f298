// Stand-in for ValueInjecter 2 (Omu.ValueInjecter): the injection base class, the property
// descriptor cache and the InjectFrom extensions that KVKK.Lib's injections build on.
using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Omu.ValueInjecter
{
    /// <summary>Copies values from a source object into a target object.</summary>
    public interface IValueInjection
    {
        object Map(object source, object target);
    }

    /// <summary>An injection whose work is done by Inject.</summary>
    public abstract class ValueInjection : IValueInjection
    {
        public object Map(object source, object target)
        {
            Inject(source, target);
            return target;
        }

        protected abstract void Inject(object source, object target);
    }

    /// <summary>The property descriptors of a type, read once per type.</summary>
    public static class PropertyInfosStorage
    {
        private static readonly ConcurrentDictionary<Type, PropertyDescriptorCollection> Cache = new ConcurrentDictionary<Type, PropertyDescriptorCollection>();

        public static PropertyDescriptorCollection GetProps(Type type)
        {
            return Cache.GetOrAdd(type, TypeDescriptor.GetProperties);
        }

        public static PropertyDescriptorCollection GetProps(object o)
        {
            return GetProps(o.GetType());
        }
    }

    public static class PropertyDescriptorCollectionExtensions
    {
        /// <summary>The descriptor with this name, or null.</summary>
        public static PropertyDescriptor GetByName(this PropertyDescriptorCollection collection, string name, bool ignoreCase = false)
        {
            return collection.Find(name, ignoreCase);
        }
    }

    public static class StaticValueInjecter
    {
        /// <summary>Injects each source into the target with a new T; returns the target.</summary>
        public static object InjectFrom<T>(this object target, params object[] source) where T : IValueInjection, new()
        {
            return target.InjectFrom(new T(), source);
        }

        /// <summary>Injects each source into the target with the given injection; returns the target.</summary>
        public static object InjectFrom(this object target, IValueInjection injection, params object[] source)
        {
            foreach (var item in source)
                injection.Map(item, target);
            return target;
        }
    }
}
