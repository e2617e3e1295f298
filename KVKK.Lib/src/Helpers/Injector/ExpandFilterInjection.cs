/*
 * Copies same-named properties from a source object onto a target and controls how deep
 * reference-type properties are cloned. Learn first builds a map from source names to target
 * names. Inject then sends each pair to ExecuteDeepMatch when all properties are expanded or the
 * name is in the depth dictionary, and to the inherited ExecuteMatch otherwise. ExecuteDeepMatch
 * copies scalars and enums directly. It rebuilds arrays, generic collections and nested objects as
 * new instances, filled either by a MaxDepthCloneInjector or by RootLevelInjection. SetValue and
 * GetValue use FastMember accessors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using FastMember;
using Omu.ValueInjecter;
using Action = System.Action;

namespace KVKK.Lib.Helpers.Injector
{
    public class ExpandFilterInjection : SmartConventionInjection
    {
        private class Path
        {
            /// <summary>
            /// Maps a source property name to the target property with the same name; an entry
            /// exists only for pairs that Learn accepted.
            /// </summary>
            public IDictionary<string, string> MatchingProps { get; set; }
        }

        public struct PropPair
        {
            public int Depth;
            public bool Ignored;
        }

        /// <summary>
        /// Maps a source property name to its expansion depth. It is null when the instance is
        /// built from a max depth, so every use is guarded by allProperties.
        /// </summary>
        private readonly Dictionary<string, int> _propertyDict;
        private readonly bool allProperties;

        /// <summary>
        /// Stored as one less than the requested depth, so the top level counts as one step: 3
        /// gives 2, and 0 or less gives 0.
        /// </summary>
        private readonly int _maxDepth;

        public ExpandFilterInjection(int maxDepth)
        {
            allProperties = true;
            _maxDepth = maxDepth > 0 ? maxDepth - 1 : 0;
        }

        public ExpandFilterInjection(Dictionary<string, int> propertyDict)
        {
            _propertyDict = propertyDict;
            allProperties = false;
        }

        protected bool NameMatch(SmartConventionInfo c)
        {
            return c.SourceProp.Name == c.TargetProp.Name;
        }

        /// <summary>
        /// Handles a pair that is to be expanded. A null source value leaves the target untouched,
        /// and enum conversions and scalar copies are done first. Only reference-type values reach
        /// the depth logic below.
        /// </summary>
        protected void ExecuteDeepMatch(SmartMatchInfo mi)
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

            int depthRemaining;
            bool hasKey ;
            var onFinal = false;
            // With a dictionary value of 2, onFinal is false and depthRemaining becomes 1, so a
            // nested clone is made. A value of 1 gives 0 and a root-level copy. A value of 0 sets
            // onFinal, which skips plain nested objects but not arrays or collections.
            if (!allProperties)
            {
                hasKey = _propertyDict.TryGetValue(mi.SourceProp.Name, out depthRemaining);
                onFinal = depthRemaining <= 0;
                depthRemaining = depthRemaining > 0 ? depthRemaining - 1 : 0;
            }
            else
            {
                // In all-properties mode every reference property is expanded with the same
                // remaining depth, and onFinal stays false.
                hasKey = true;
                depthRemaining = _maxDepth;
            }

            if (mi.SourceProp.PropertyType.IsArray)
            {
                var vArray = v as Array;
                // Clone makes a shallow copy of the same array type, so value-type, string and
                // null elements are kept as they are. Only object elements are replaced below,
                // with fresh instances of their runtime type, which need a parameterless
                // constructor.
                var arr = vArray.Clone() as Array;
                for (int i = 0; i < vArray.Length; i++)
                {
                    var cur = vArray.GetValue(i);
                    if (cur != null && !cur.GetType().IsValueType && !(cur is string))
                    {
                        if (hasKey && depthRemaining > 0)
                            arr.SetValue(Activator.CreateInstance(cur.GetType()).InjectFrom(new MaxDepthCloneInjector(depthRemaining), cur), i);
                        else
                            arr.SetValue(Activator.CreateInstance(cur.GetType()).InjectFrom<RootLevelInjection>(cur), i);
                    }
                }
                SetValue(mi.TargetProp, mi.Target, arr);
                return;
            }

            if (mi.SourceProp.PropertyType.IsGenericType)
            {
                // Only generic types whose definition implements IEnumerable are copied. The
                // result is always a new List of the target's first generic argument, so the
                // target property must accept that list.
                if ( mi.SourceProp.PropertyType.GetGenericTypeDefinition().GetInterfaces().Contains(typeof(IEnumerable)))
                {
                    var targetPropType = mi.TargetProp.PropertyType.GetGenericArguments()[0];
                    var tlist = typeof(List<>).MakeGenericType(targetPropType);
                    var t = Activator.CreateInstance(tlist);

                    if (targetPropType.IsValueType || targetPropType == typeof(string))
                    {
                        // Scalar and string elements are added in one reflective call, which needs
                        // the source value to be an enumerable of that same element type.
                        tlist.GetMethod("AddRange").Invoke(t, new[] { v });
                    }
                    else
                    {
                        var mAdd = tlist.GetMethod("Add");

                        foreach (var item in v as IEnumerable)
                        {
                            if (hasKey && depthRemaining > 0)
                                mAdd.Invoke(t, new[] { Activator.CreateInstance(targetPropType).InjectFrom(new MaxDepthCloneInjector(depthRemaining), item) });
                            else
                                mAdd.Invoke(t, new[] { Activator.CreateInstance(targetPropType).InjectFrom<RootLevelInjection>(item) });
                        }
                    }

                    SetValue(mi.TargetProp, mi.Target, t);
                    return;
                }

                // Any other generic reference type is not copied, and it stops the whole injection
                // with an exception.
                throw new NotImplementedException($"deep clonning for generic type {mi.SourceProp.Name} is not implemented");
            }

            if (hasKey && depthRemaining > 0)
            {
                SetValue(mi.TargetProp, mi.Target, Activator.CreateInstance(mi.TargetProp.PropertyType).InjectFrom(new MaxDepthCloneInjector(depthRemaining), v));
                return;
            }

            // Reached when depth is used up. A dictionary value of 0 leaves the target object
            // untouched, while 1 falls through to a copy of its scalar members only.
            if (onFinal) return;

            SetValue(mi.TargetProp, mi.Target, Activator.CreateInstance(mi.TargetProp.PropertyType).InjectFrom<RootLevelInjection>(v));

        }

        /// <summary>
        /// Nothing is copied when Learn finds no name matches. Properties outside the dictionary
        /// skip the expansion logic.
        /// </summary>
        protected override void Inject(object source, object target)
        {
            var sProps = PropertyInfosStorage.GetProps(source);
            var tProps = PropertyInfosStorage.GetProps(target);

            var paths = Learn(source, target);
            if (paths == null) return;
            foreach (var pair in paths.MatchingProps)
            {
                var sProp = sProps.GetByName(pair.Key);
                var tProp = tProps.GetByName(pair.Value);

                if (allProperties || _propertyDict.ContainsKey(sProp.Name))
                {
                    ExecuteDeepMatch(new SmartMatchInfo { Source = source, Target = target, SourceProp = sProp, TargetProp = tProp });
                }
                else
                {
                    ExecuteMatch(new SmartMatchInfo { Source = source, Target = target, SourceProp = sProp, TargetProp = tProp });
                }
            }
        }

        /// <summary>
        /// Writes through a FastMember accessor. It silently skips read-only properties, properties
        /// without a public setter, and properties whose type has no base type (object or an
        /// interface) unless the value is enumerable. An InvalidCastException into a nullable enum
        /// is retried with SetEnumValue. Other cast failures and ArgumentOutOfRangeException leave
        /// the property unchanged.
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
            // The true flag lets the accessor use non-public accessors.
            return TypeAccessor.Create(component.GetType(), true)[component, prop.Name];
        }

        private Path Learn(object source, object target)
        {
            Path path = null;

            var sProps = PropertyInfosStorage.GetProps(source);
            var tProps = PropertyInfosStorage.GetProps(target);

            var ci = new SmartConventionInfo { SourceType = source.GetType(), TargetType = target.GetType() };

            for (var sp = 0; sp < sProps.Count; sp++)
            {
                var sProp = sProps[sp];
                ci.SourceProp = sProp;

                // A source property is considered when all properties are expanded, when it is
                // named in the dictionary, or when it is a scalar, a string or a non-class type. A
                // class-typed property that is not in the dictionary, or a generic non-class type
                // whose first argument is a class, is left out entirely.
                if (allProperties
                    || _propertyDict.ContainsKey(sProp.Name)
                    || sProp.PropertyType.IsValueType
                    || sProp.PropertyType == typeof(string)
                    || !sProp.PropertyType.IsClass && !(sProp.PropertyType.IsGenericType
                        && sProp.PropertyType.GetGenericArguments()[0].IsClass))
                {
                    for (var tp = 0; tp < tProps.Count; tp++)
                    {
                        var tProp = tProps[tp];
                        ci.TargetProp = tProp;

                        if (!NameMatch(ci)) continue;

                        if (path == null)
                        {
                            path = new Path
                            {
                                MatchingProps = new Dictionary<string, string>
                                {
                                    { ci.SourceProp.Name, ci.TargetProp.Name }
                                }
                            };
                        }
                        else
                        {
                            path.MatchingProps.Add(ci.SourceProp.Name, ci.TargetProp.Name);
                        }
                    }

                }
            }

            return path;
        }
    }
}
