using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorlevel.Framework.Settings
{
    /// <summary>
    /// Writes a settings object as JSON: one entry per public property, plus a "Metadata" entry
    /// holding each [NSetting] property's attribute and type (the settings editor reads it).
    /// Deserialize reads JsonData back into a new object of the settings type.
    /// </summary>
    public class NJsonSettingSerializer
    {
        private readonly Type _settingsType;

        public NJsonSettingSerializer(Type settingsType)
        {
            _settingsType = settingsType;
        }

        public string JsonData { get; set; }

        public void Serialize(object settings)
        {
            var json = JObject.FromObject(settings);
            var metadata = new JObject();
            foreach (var p in Properties())
            {
                var attr = p.GetCustomAttributes(typeof(NSettingAttribute), true).FirstOrDefault() as NSettingAttribute;
                if (attr == null) continue;
                metadata[p.Name] = JObject.FromObject(new NSettingJsonMetadata { SettingAttribute = attr, PropertyType = p.PropertyType });
            }
            json["Metadata"] = metadata;
            JsonData = json.ToString(Formatting.Indented);
        }

        public object Deserialize()
        {
            if (string.IsNullOrEmpty(JsonData)) return Activator.CreateInstance(_settingsType);
            var json = JObject.Parse(JsonData);
            json.Remove("Metadata");
            return json.ToObject(_settingsType);
        }

        private IEnumerable<PropertyInfo> Properties()
        {
            return _settingsType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite);
        }
    }
}
