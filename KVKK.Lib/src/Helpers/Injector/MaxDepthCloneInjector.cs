/*
 * Copies same-named properties from a source object onto a target, cloning reference values
 * recursively up to a fixed depth. ExecuteMatch sorts each matched pair into one of several cases.
 * Scalars and strings are set directly or passed to SetEnumValue. Arrays and generic enumerables
 * are rebuilt element by element, and any other object goes through Clone. Clone creates a fresh
 * instance and maps into it with an injector one level shallower, switching to RootLevelInjection
 * once the depth reaches 1, so the recursion always ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace KVKK.Lib.Helpers.Injector
{
    /// <summary>
    /// Copies properties of the same name. Values, texts and enums are set (converted between
    /// enum, number and text where the types differ, and between T and T?); arrays, lists and
    /// nested objects become new instances filled the same way, down to the given depth, below
    /// which only their top level is copied.
    /// </summary>
    public class MaxDepthCloneInjector : SmartConventionInjection
    {
        /// <summary>
        /// Levels of nesting this injector still clones. With 3, the top level uses depth 3, the
        /// next two nesting levels use injectors of depth 2 and 1, and the level below those is
        /// mapped by RootLevelInjection. Any value of 1 or less goes straight to
        /// RootLevelInjection.
        /// </summary>
        private readonly int _depth;

        public MaxDepthCloneInjector(int depth)
        {
            _depth = depth;
        }

        protected override bool Match(SmartConventionInfo c)
        {
            // Only the names are compared, case-sensitively; ExecuteMatch decides what happens
            // when the types differ.
            return c.SourceProp.Name == c.TargetProp.Name;
        }

        protected override void ExecuteMatch(SmartMatchInfo mi)
        {
            var value = GetValue(mi.SourceProp, mi.Source);
            // A null source value leaves the target property as it was instead of clearing it.
            if (value == null)
            {
                return;
            }
            // Unwrapping Nullable makes int? and int count as the same type in the checks below.
            var sourceType = Nullable.GetUnderlyingType(mi.SourceProp.PropertyType) ?? mi.SourceProp.PropertyType;
            var targetType = Nullable.GetUnderlyingType(mi.TargetProp.PropertyType) ?? mi.TargetProp.PropertyType;

            if (sourceType.IsValueType || sourceType == typeof(string))
            {
                if (sourceType == targetType)
                {
                    SetValue(mi.TargetProp, mi.Target, value);
                }
                else if ((sourceType.IsEnum || targetType.IsEnum) && (targetType.IsValueType || targetType == typeof(string)))
                {
                    SetEnumValue(mi.TargetProp, mi.Target, value);
                }
                return;
            }
            // A reference-type source is never copied into a scalar or string target.
            if (targetType.IsValueType || targetType == typeof(string))
            {
                return;
            }

            if (value is Array)
            {
                var array = (Array)value;
                // The target's element type is used when the target is an array; otherwise the
                // source array's own element type is used.
                var elementType = targetType.IsArray ? targetType.GetElementType() : array.GetType().GetElementType();
                var copy = Array.CreateInstance(elementType, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Clone(array.GetValue(i), elementType), i);
                }
                SetValue(mi.TargetProp, mi.Target, copy);
                return;
            }

            if (value is IEnumerable && targetType.IsGenericType)
            {
                // The first generic argument sets the element type, so a target of List<Foo> gets
                // Foo. The value set is always a new List<T>.
                var elementType = targetType.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
                foreach (var item in (IEnumerable)value)
                {
                    list.Add(Clone(item, elementType));
                }
                SetValue(mi.TargetProp, mi.Target, list);
                return;
            }

            SetValue(mi.TargetProp, mi.Target, Clone(value, targetType));
        }

        private object Clone(object item, Type type)
        {
            // Boxed value types and strings are returned as they are, so only reference objects
            // get new instances.
            if (item == null || item.GetType().IsValueType || item is string)
            {
                return item;
            }
            // An abstract or interface target type cannot be created, so the item's runtime type
            // is created instead.
            var copy = Activator.CreateInstance(type.IsAbstract || type.IsInterface ? item.GetType() : type);
            var injection = _depth > 1 ? (SmartConventionInjection)new MaxDepthCloneInjector(_depth - 1) : new RootLevelInjection();
            return injection.Map(item, copy);
        }
    }
}
