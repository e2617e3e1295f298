/*
 * Builds the property list that a PropertyGrid shows for a settings object. Each property's
 * NSettingAttribute is turned into standard display attributes: category, description, display
 * name, editor, converter, visibility and read-only. Properties without one are hidden. Ordinary
 * settings types go through GetSettingProperties, and that result is cached per type in
 * SettingsMetadataCache. CustomSettings instances go through GetCustomProperties, which takes its
 * fields from the instance's own setting keys and rebuilds them on every call. Both paths end in
 * ApplyDefaults, which writes attribute defaults into empty values through SetValue after
 * converting each one to the property's type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Dorlevel.Common.Windows.Editors;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Common.Windows.Settings
{
    public class SettingsTypeDescriptor : CustomTypeDescriptor
    {
        private readonly Type _settingType;
        private readonly object _instance;
        /// <summary>
        /// Holds descriptors for the keys of a CustomSettings instance, filled once in the
        /// constructor; each carries only that key's NSettingAttribute until GetCustomProperties
        /// expands it.
        /// </summary>
        List<PropertyDescriptor> customFields = new List<PropertyDescriptor>();
        /// <summary>
        /// Static, so one lock guards the first build for every settings type rather than one lock
        /// per type.
        /// </summary>
        private static readonly object _mutex = new object();
        private readonly bool _isCustom = false;

        public SettingsTypeDescriptor(ICustomTypeDescriptor parent, Type settingType, object instance)
            : base(parent)
        {
            _settingType = settingType;
            _instance = instance;
            // Only a CustomSettings instance switches this descriptor to the key-based path; a
            // null instance or any other object takes the cached per-type path.
            if (instance != null && instance is CustomSettings)
            {
                _isCustom = true;
                FillCustomFields(instance);
            }
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Custom instances bypass the cache because their fields depend on the instance's
            // keys.
            if (_isCustom)
                return ApplyDefaults(GetCustomProperties());
            // Properties for ordinary settings types are built once per type and shared through
            // SettingsMetadataCache, so attribute building runs only for the first instance of a
            // type that reaches this point; defaults are applied to each instance.
            PropertyDescriptorCollection dest = SettingsMetadataCache.GetPropertiesForType(_settingType);
            // Double-checked lookup: the cache is read again under the lock so that two threads
            // which both missed build the collection only once; the result is stored back whether
            // it was built here or found already cached.
            if (dest.NotAssigned())
            {
                lock (_mutex)
                {
                    dest = SettingsMetadataCache.GetPropertiesForType(_settingType);
                    if (dest.NotAssigned())
                    {
                        dest = GetSettingProperties();
                    }
                    SettingsMetadataCache.AddPropertiesForType(_settingType, dest);
                }
            }
            return ApplyDefaults(dest);
        }

        /// <summary>
        /// Writes each setting's default into the shown instance, for every instance, but only where
        /// the instance holds no value yet (null, or a value type's empty value).
        /// </summary>
        private PropertyDescriptorCollection ApplyDefaults(PropertyDescriptorCollection props)
        {
            if (_instance == null)
                return props;
            foreach (PropertyDescriptor prop in props)
            {
                // The NSettingAttribute is found here because CreateCustomAttributes copies it
                // onto each rebuilt descriptor.
                var settingAttribute = prop.Attributes[typeof(NSettingAttribute)] as NSettingAttribute;
                if (settingAttribute == null || settingAttribute.DefaultValue.NotAssigned())
                    continue;
                object current = prop.GetValue(_instance);
                // A value type counts as empty at its zero value, so an int holding 0 has its
                // default written over it; a string property holding an empty string is not null
                // and keeps that value.
                if (current == null || (prop.PropertyType.IsValueType && current.Equals(GetDefault(prop.PropertyType))))
                {
                    SetValue(prop, settingAttribute.DefaultValue);
                }
            }
            return props;
        }

        private PropertyDescriptorCollection GetCustomProperties()
        {
            // Reflected properties and the key-based custom fields are merged, and each one is
            // rebuilt as a CustomFieldPropertyDescriptor keyed by its name and type, so the grid
            // works through those descriptors.
            PropertyDescriptorCollection props = new PropertyDescriptorCollection(base.GetProperties().Cast<PropertyDescriptor>().Union(customFields).ToArray());
            List<PropertyDescriptor> newProps = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor prop in props)
            {
                List<Attribute> attributes = new List<Attribute>();

                var atrList = prop.Attributes;
                bool found = false;
                foreach (Attribute attr in atrList)
                {
                    if (attr is NSettingAttribute)
                    {
                        attributes.AddRange(CreateCustomAttributes((NSettingAttribute)attr, prop));
                        found = true;
                    }
                    else
                    {
                        attributes.Add(attr);
                    }
                }
                // A property without an NSettingAttribute stays in the list but is hidden from the
                // grid.
                if (!found)
                {
                    attributes.Add(new BrowsableAttribute(false));
                }
                newProps.Add(new CustomFieldPropertyDescriptor(new CustomField(prop.Name, prop.PropertyType), attributes.ToArray()));
            }
            return new PropertyDescriptorCollection(newProps.ToArray());
        }

        private PropertyDescriptorCollection GetSettingProperties()
        {
            PropertyDescriptorCollection origProps = base.GetProperties();
            List<PropertyDescriptor> newProps = new List<PropertyDescriptor>();

            foreach (PropertyDescriptor prop in origProps)
            {
                List<Attribute> attributes = new List<Attribute>();
                var atrList = prop.Attributes;
                bool found = false;
                foreach (Attribute attr in atrList)
                {
                    if (attr is NSettingAttribute)
                    {
                        attributes.AddRange(CreateCustomAttributes((NSettingAttribute)attr, prop));
                        found = true;
                    }
                    else
                    {
                        attributes.Add(attr);
                    }
                }
                if (!found)
                {
                    attributes.Add(new BrowsableAttribute(false));
                }
                // CreateProperty makes a reflection-backed descriptor for the same member with the
                // rebuilt attribute set; this collection is what gets cached per type.
                newProps.Add(TypeDescriptor.CreateProperty(prop.ComponentType, prop.Name, prop.PropertyType, attributes.ToArray()));
            }
            return new PropertyDescriptorCollection(newProps.ToArray());
        }

        /// <summary>
        /// Translates one NSettingAttribute into grid attributes in a fixed order: editor,
        /// category, description, display name, enum and boolean converters, kind-specific extras,
        /// then visibility and read-only. The NSettingAttribute itself goes last so that
        /// ApplyDefaults and UcSettings.ValidateSettings can still look it up on the rebuilt
        /// descriptor. For example, a bool setting with only Category assigned and a Type matching
        /// no editor or extra case yields CategoryAttribute, a YesNoConverter
        /// TypeConverterAttribute, BrowsableAttribute, ReadOnlyAttribute and the setting attribute.
        /// </summary>
        private Attribute[] CreateCustomAttributes(NSettingAttribute settingAttribute, PropertyDescriptor prop)
        {
            List<Attribute> attrList = new List<Attribute>();

            Attribute editorAttr = CreateUIEditorAttribute(settingAttribute);
            if (editorAttr.Assigned())
            {
                attrList.Add(editorAttr);
            }

            if (settingAttribute.Category.Assigned())
            {
                attrList.Add(new CategoryAttribute(settingAttribute.Category));
            }

            if (settingAttribute.Description.Assigned())
            {
                attrList.Add(new DescriptionAttribute(settingAttribute.Description));
            }

            if (settingAttribute.DisplayName.Assigned())
            {
                attrList.Add(new DisplayNameAttribute(settingAttribute.DisplayName));
            }

            // Enum values are shown through EnumDescConverter and booleans through YesNoConverter,
            // whatever the setting's Type is.
            if (prop.PropertyType.IsEnum)
            {
                attrList.Add(new TypeConverterAttribute(typeof(EnumDescConverter)));
            }

            if (prop.PropertyType.IsBoolean())
            {
                attrList.Add(new TypeConverterAttribute(typeof(YesNoConverter)));
            }

            AddCustomAttributes(settingAttribute, attrList);

            // Browsable and ReadOnly are added on every call, so each setting property carries
            // explicit visibility and read-only values taken from the attribute's flags.
            attrList.Add(new BrowsableAttribute(settingAttribute.Visible));
            attrList.Add(new ReadOnlyAttribute(settingAttribute.Readonly));
            attrList.Add(settingAttribute);
            return attrList.ToArray();
        }

        /// <summary>
        /// Returns the editor for setting kinds that have one, or null, which the caller skips; the
        /// three connection-string kinds share ConnectionStringEditor.
        /// </summary>
        private Attribute CreateUIEditorAttribute(NSettingAttribute settingAttribute)
        {

            switch (settingAttribute.Type)
            {
                case NSettingType.ConnectionString:
                case NSettingType.OracleConnectionString:
                case NSettingType.MsSqlConnectionString:
                    return new EditorAttribute(typeof(ConnectionStringEditor), typeof(System.Drawing.Design.UITypeEditor));
                case NSettingType.FileSelect:
                    return new EditorAttribute(typeof(FileSelectionEditor), typeof(System.Drawing.Design.UITypeEditor));
                case NSettingType.FolderSelect:
                    return new EditorAttribute(typeof(FolderSelectionEditor), typeof(System.Drawing.Design.UITypeEditor));
                case NSettingType.TraceSetting:
                    return new EditorAttribute(typeof(TraceSettingsEditor), typeof(System.Drawing.Design.UITypeEditor));
                case NSettingType.AjmTraceSetting:
                    return new EditorAttribute(typeof(AjmTraceSettingsEditor), typeof(System.Drawing.Design.UITypeEditor));
                case NSettingType.DocumentSetting:
                    return new EditorAttribute(typeof(DocumentServiceSettingsEditor), typeof(System.Drawing.Design.UITypeEditor));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Adds a converter or text attribute for each setting kind; FileSelect and FolderSelect
        /// get only their editor from CreateUIEditorAttribute and nothing here.
        /// </summary>
        private void AddCustomAttributes(NSettingAttribute settingAttribute, List<Attribute> attrList)
        {
            if (((object)settingAttribute.Type).NotAssigned())
                return;
            switch (settingAttribute.Type)
            {
                case NSettingType.ConnectionString:
                case NSettingType.OracleConnectionString:
                case NSettingType.MsSqlConnectionString:
                    attrList.Add(new TypeConverterAttribute(typeof(ConnectionStringTypeConverter)));
                    break;
                case NSettingType.StringArray:
                    attrList.Add(new TypeConverterAttribute(typeof(StringArrayConverter)));
                    break;
                case NSettingType.Password:
                    // PasswordPropertyTextAttribute(true) makes the grid show the value masked as
                    // password text.
                    attrList.Add(new PasswordPropertyTextAttribute(true));
                    break;
                case NSettingType.TraceSetting:
                    attrList.Add(new TypeConverterAttribute(typeof(TraceSettingsConverter)));
                    break;
                case NSettingType.AjmTraceSetting:
                    attrList.Add(new TypeConverterAttribute(typeof(AjmTraceSettingsConverter)));
                    break;
                case NSettingType.DocumentSetting:
                    attrList.Add(new TypeConverterAttribute(typeof(DocumentSettingsConverter)));
                    break;
                case NSettingType.FileSelect:
                case NSettingType.FolderSelect:
                default:
                    break;
            }
        }

        /// <summary>
        /// Each key becomes a descriptor whose type comes from GetSettingType and whose only
        /// attribute is the key's NSettingAttribute; its display attributes are built later in
        /// GetCustomProperties.
        /// </summary>
        private void FillCustomFields(object instance)
        {
            CustomSettings cs = (CustomSettings)instance;
            foreach (string key in cs.SettingKeys)
            {
                customFields.Add(new CustomFieldPropertyDescriptor(new CustomField(key, cs.GetSettingType(key)), new Attribute[] { cs.SettingAttribute(key) }));
            }
        }


        /// <summary>
        /// Converts a default to the property's type before writing it to the instance; an
        /// unassigned value becomes the type's default from GetDefault. Dates parse day-first, so
        /// "05.03.2020" becomes 5 March 2020. Enums parse by name or number, so "2" gives the
        /// member whose value is 2. Anything else goes through Convert.ChangeType, so "30" becomes
        /// 30 for an int. A value that fails to convert throws out through ApplyDefaults and
        /// GetProperties.
        /// </summary>
        private void SetValue(PropertyDescriptor propertyDescriptor, object value)
        {
            Type propType = propertyDescriptor.PropertyType;

            if (value.NotAssigned())
            {
                value = GetDefault(propType);
            }
            else
            {
                if (Type.GetTypeCode(propType) == TypeCode.DateTime)
                {
                    System.Globalization.DateTimeFormatInfo info = new System.Globalization.DateTimeFormatInfo
                    {
                        ShortDatePattern = "dd.MM.yyyy",
                        LongDatePattern = "dd.MM.yyyy HH:mm:ss"
                    };
                    value = Convert.ToDateTime(value, info);
                }
                else if (propType.IsEnum)
                {
                    value = Enum.Parse(propType, value.ToString());
                }
                else
                {
                    value = Convert.ChangeType(value, propType);
                }
            }
            propertyDescriptor.SetValue(_instance, value);
        }

        /// <summary>
        /// A value type's default is its zero value created by Activator, such as 0 for int or
        /// false for bool; strings get an empty string and other reference types get null.
        /// </summary>
        private static object GetDefault(Type type)
        {
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }
            else if (Type.GetTypeCode(type) == TypeCode.String)
            {
                return string.Empty;
            }

            return null;

        }
    }
}
