/*
 * Copies only the top level of an object: same-named properties whose values are enums, scalars or
 * strings. Reference-type properties such as nested objects and collections are skipped, and the
 * target keeps its own value for them. ExpandFilterInjection uses this shallow copy once its depth
 * runs out.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using FastMember;

namespace KVKK.Lib.Helpers.Injector
{
    public class RootLevelInjection : SmartConventionInjection
    {
        /// <summary>
        /// Matches on name only; type compatibility is settled in ExecuteMatch.
        /// </summary>
        protected override bool Match(SmartConventionInfo c)
        {
            return c.SourceProp.Name == c.TargetProp.Name;
        }

        /// <summary>
        /// Enum to enum, enum to scalar or string, and scalar or string to enum all go through
        /// SetEnumValue. Scalar and string sources otherwise use SetValue, and any other pair falls
        /// through without a write.
        /// </summary>
        protected override void ExecuteMatch(SmartMatchInfo mi)
        {
            var v = GetValue(mi.SourceProp, mi.Source);
            if (v == null) return;

            if (mi.SourceProp.PropertyType.IsEnum && mi.TargetProp.PropertyType.IsEnum)
            {
                SetEnumValue(mi.TargetProp, mi.Target, v);
                return;
            }
            if (mi.SourceProp.PropertyType.IsEnum && (!mi.TargetProp.PropertyType.IsEnum))
            {
                if (mi.TargetProp.PropertyType.IsValueType || mi.TargetProp.PropertyType == typeof(string))
                {
                    SetEnumValue(mi.TargetProp, mi.Target, v);
                    return;
                }
            }
            if (mi.TargetProp.PropertyType.IsEnum && (!mi.SourceProp.PropertyType.IsEnum))
            {
                if (mi.SourceProp.PropertyType.IsValueType || mi.SourceProp.PropertyType == typeof(string))
                {
                    SetEnumValue(mi.TargetProp, mi.Target, v);
                    return;
                }
            }

            if (mi.SourceProp.PropertyType.IsValueType || mi.SourceProp.PropertyType == typeof(string))
            {
                SetValue(mi.TargetProp, mi.Target, v);
                return;
            }
        }

        /// <summary>
        /// Follows the same write rules as ExpandFilterInjection.SetValue: targets that cannot be
        /// written or have no base type are skipped, and failed casts are ignored except for the
        /// nullable-enum retry.
        /// </summary>
        protected override void SetValue(PropertyDescriptor prop, object component, object value)
        {
            var sr = TypeAccessor.Create(component.GetType());
            try
            {
                if (prop.IsReadOnly || prop.ComponentType.GetProperty(prop.Name).GetSetMethod() == null ||
                    prop.PropertyType.BaseType == null && !(value is IEnumerable))
                {
                    return;
                }

                sr[component, prop.Name] = value;
            }
            catch (InvalidCastException)
            {
                var propType = Nullable.GetUnderlyingType(prop.PropertyType);
                if (propType != null && propType.IsEnum)
                {
                    SetEnumValue(prop, component, value);
                    return;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        protected override object GetValue(PropertyDescriptor prop, object component)
        {
            return TypeAccessor.Create(component.GetType(), true)[component, prop.Name];
        }
    }
}
