/*
 * Wraps a name-to-value dictionary as the component that CustomFieldPropertyDescriptor reads and
 * writes. It keeps the caller's dictionary itself, so edits show up there. A Metadata entry in
 * that dictionary holds JSON that describes each setting's attribute and type, and
 * SettingAttribute and GetSettingType look these up by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorlevel.Common.Windows.Misc;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Utils.NToolkit;

namespace Dorlevel.Common.Windows.Settings
{
    /// <summary>
    /// Settings class for property grid
    /// </summary>
    public class CustomSettings
    {
        readonly Dictionary<string, object> _customFieldValues;
        readonly Dictionary<string, NSettingJsonMetadata> _metadata;
        public CustomSettings(Dictionary<string, object> customFieldValues)
        {
            _customFieldValues = customFieldValues;
            // The dictionary must contain a Metadata key, because a missing key throws
            // KeyNotFoundException here, and a null value leaves _metadata unset.
            if (_customFieldValues["Metadata"] != null)
                _metadata =
                    Serializer.JSON.Deserialize<Dictionary<string, NSettingJsonMetadata>>(
                        _customFieldValues["Metadata"].ToString(), false);
        }
        public object this[string fieldName]
        {
            get
            {
                object returnValue;
                if (!_customFieldValues.TryGetValue(fieldName, out returnValue))
                    returnValue = null;

                return returnValue;
            }
            set
            {
                // Adds the key when it is absent and overwrites it otherwise.
                _customFieldValues[fieldName] = value;
            }
        }
        public string[] SettingKeys
        {
            get
            {
                // The Metadata entry is stored alongside the values but is not itself a setting.
                return _customFieldValues.Keys.Where(t => t != "Metadata").ToArray();
            }
        }
        public NSettingAttribute SettingAttribute(string key)
        {
            // A key without metadata throws KeyNotFoundException.
            return _metadata[key].SettingAttribute;
        }
        public Type GetSettingType(string key)
        {
            return _metadata[key].PropertyType;
        }

        public Dictionary<string, object> CustomFieldValues
        {
            get
            {
                return _customFieldValues;
            }
        }
    }
}
