using Omu.ValueInjecter;
using System;
using System.ComponentModel;

namespace KVKK.Lib.Helpers.Injector
{
    /// <summary>
    /// Base of the injections here: pairs every source property with every target property,
    /// asks Match whether the pair belongs together and lets ExecuteMatch copy the value. By
    /// default a pair matches on the same name and type, and the value is copied as it is.
    /// </summary>
    public class SmartConventionInjection : ValueInjection
    {
        protected virtual bool Match(SmartConventionInfo c)
        {
            return c.SourceProp.Name == c.TargetProp.Name && c.SourceProp.PropertyType == c.TargetProp.PropertyType;
        }

        protected virtual void ExecuteMatch(SmartMatchInfo mi)
        {
            SetValue(mi.TargetProp, mi.Target, GetValue(mi.SourceProp, mi.Source));
        }

        protected virtual object GetValue(PropertyDescriptor prop, object component)
        {
            return prop.GetValue(component);
        }

        protected virtual void SetValue(PropertyDescriptor prop, object component, object value)
        {
            if (!prop.IsReadOnly)
            {
                prop.SetValue(component, value);
            }
        }

        /// <summary>
        /// Sets an enum, a number or a text from an enum, a number or a text: enum targets take
        /// the value by number or by name, other targets take the number or the name.
        /// </summary>
        protected virtual void SetEnumValue(PropertyDescriptor prop, object component, object value)
        {
            if (value == null)
            {
                return;
            }
            var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            object converted;
            if (type.IsEnum)
            {
                converted = value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, Convert.ToInt64(value));
            }
            else if (type == typeof(string))
            {
                converted = value.ToString();
            }
            else
            {
                converted = Convert.ChangeType(value is Enum ? Convert.ToInt64(value) : value, type);
            }
            SetValue(prop, component, converted);
        }

        protected override void Inject(object source, object target)
        {
            var sourceProps = PropertyInfosStorage.GetProps(source);
            var targetProps = PropertyInfosStorage.GetProps(target);
            var info = new SmartConventionInfo { SourceType = source.GetType(), TargetType = target.GetType() };

            for (var sp = 0; sp < sourceProps.Count; sp++)
            {
                info.SourceProp = sourceProps[sp];
                for (var tp = 0; tp < targetProps.Count; tp++)
                {
                    info.TargetProp = targetProps[tp];
                    if (Match(info))
                    {
                        ExecuteMatch(new SmartMatchInfo { Source = source, Target = target, SourceProp = info.SourceProp, TargetProp = info.TargetProp });
                    }
                }
            }
        }
    }
}
