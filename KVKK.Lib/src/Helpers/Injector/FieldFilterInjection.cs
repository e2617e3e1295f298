/*
 * Gathers the values of selected source properties into a dynamic object and does not write to the
 * target. GetPath pairs source and target properties that share a name, have the same type or
 * differ only by Nullable, and are listed in the field list. Inject then reads each paired source
 * value into the ExpandoObject that Build returns. The target only decides which names qualify and
 * is never modified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using FastMember;
using Omu.ValueInjecter;

namespace KVKK.Lib.Helpers.Injector
{
    public class FieldFilterInjection : ValueInjection
    {
        private readonly IList<string> _fields;

        /// <summary>
        /// The same ExpandoObject seen as a collection of name/value pairs, so values can be added
        /// by name at run time.
        /// </summary>
        private readonly ICollection<KeyValuePair<string, object>>
            _compositeCollection;

        private readonly ExpandoObject _compositeObject;

        public FieldFilterInjection(IList<string> fields)
        {
            _fields = fields;
            _compositeObject = new ExpandoObject();
            _compositeCollection = _compositeObject;
        }

        private class Path
        {
            public IDictionary<string, string> MatchingProps { get; set; }
        }

        /// <summary>
        /// The check against the field list is case-sensitive: a listed "id" does not select a
        /// property named Id.
        /// </summary>
        protected bool Match(SmartConventionInfo c)
        {
            if (c.SourceProp.Name != c.TargetProp.Name) return false;
            if (c.SourceProp.PropertyType != c.TargetProp.PropertyType
                && Nullable.GetUnderlyingType(c.SourceProp.PropertyType) != c.TargetProp.PropertyType
                && c.SourceProp.PropertyType != Nullable.GetUnderlyingType(c.TargetProp.PropertyType)
            )
                return false;
            return _fields.Any(f => f.Equals(c.SourceProp.Name));
        }

        protected object GetValue(PropertyDescriptor prop, object component)
        {
            return TypeAccessor.Create(component.GetType(), true)[component, prop.Name];
        }

        protected void ExecuteMatch(SmartMatchInfo mi)
        {
            var v = GetValue(mi.SourceProp, mi.Source);
            // Values build up across calls on one instance, and adding a name that is already
            // present makes ExpandoObject throw.
            _compositeCollection.Add(new KeyValuePair<string, object>(mi.SourceProp.Name, v));
        }

        public object Build()
        {
            // Returns the shared object itself, so later Inject calls still change what was
            // returned.
            return _compositeObject;
        }

        protected override void Inject(object source, object target)
        {
            var sProps = PropertyInfosStorage.GetProps(source);
            var tProps = PropertyInfosStorage.GetProps(target);

            // With no qualifying pair, nothing is added.
            var paths = GetPath(source, target);
            if (paths == null) return;
            foreach (var pair in paths.MatchingProps)
            {
                var sProp = sProps.GetByName(pair.Key);
                var tProp = tProps.GetByName(pair.Value);
                ExecuteMatch(new SmartMatchInfo
                { Source = source, Target = target, SourceProp = sProp, TargetProp = tProp });
            }
        }

        private Path GetPath(object source, object target)
        {
            Path path = null;

            var sProps = PropertyInfosStorage.GetProps(source);
            var tProps = PropertyInfosStorage.GetProps(target);

            var ci = new SmartConventionInfo {SourceType = source.GetType(), TargetType = target.GetType()};

            for (var sp = 0; sp < sProps.Count; sp++)
            {
                var sProp = sProps[sp];
                ci.SourceProp = sProp;

                for (var tp = 0; tp < tProps.Count; tp++)
                {
                    var tProp = tProps[tp];
                    ci.TargetProp = tProp;

                    if (!Match(ci)) continue;
                    if (path == null)
                    {
                        path = new Path
                        {
                            MatchingProps = new Dictionary<string, string>
                            {
                                {ci.SourceProp.Name, ci.TargetProp.Name}
                            }
                        };
                    }
                    else
                    {
                        path.MatchingProps.Add(ci.SourceProp.Name, ci.TargetProp.Name);
                    }
                }
            }

            return path;
        }
    }
}
