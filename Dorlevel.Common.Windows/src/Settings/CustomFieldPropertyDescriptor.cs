/*
 * Presents one CustomField as a PropertyGrid property of a CustomSettings object. Reads and writes
 * go through the CustomSettings indexer, keyed by the field's name, and the field's DataType
 * becomes the property type. Read-only state comes from a ReadOnlyAttribute among the attributes
 * given at construction. Resetting is refused, and values are never marked for serialization.
 */
using System;
using System.ComponentModel;
using Dorlevel.Common.Windows.Misc;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Utils.NToolkit;

namespace Dorlevel.Common.Windows.Settings
{
    internal class CustomFieldPropertyDescriptor : PropertyDescriptor
    {
        public CustomField CustomField { get; private set; }
        public CustomFieldPropertyDescriptor(CustomField customField)
            : base(customField.Name, new Attribute[0])
        {
            this.CustomField = customField;
        }

        public CustomFieldPropertyDescriptor(CustomField customField, Attribute[] attributes)
            : base(customField.Name, attributes)
        {
            this.CustomField = customField;
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get
            {
                return typeof(CustomSettings);
            }
        }

        public override object GetValue(object component)
        {
            // The cast means any component other than a CustomSettings throws
            // InvalidCastException.
            var customSettings = (CustomSettings)component;
            // A missing or null entry yields a default instance for value types, e.g. 0 for int or
            // false for bool, and null for reference types.
            return customSettings[this.CustomField.Name] ??
                   (this.CustomField.DataType.IsValueType ? Activator.CreateInstance(this.CustomField.DataType) : null);
        }

        public override bool IsReadOnly
        {
            get
            {
                // Without a ReadOnlyAttribute the property is editable.
                Attribute attr = this.Attributes[typeof(ReadOnlyAttribute)];
                return attr != null && ((ReadOnlyAttribute)attr).IsReadOnly;
            }
        }

        public override Type PropertyType
        {
            get
            {
                return this.CustomField.DataType;
            }
        }

        public override void ResetValue(object component)
        {
            // This matches CanResetValue returning false, and calling it anyway throws.
            throw new NotSupportedException();
        }

        public override void SetValue(object component, object value)
        {
            var customSettings = (CustomSettings)component;
            customSettings[this.CustomField.Name] = value;
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }
}
