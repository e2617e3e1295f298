/*
 * Saves and loads a settings object of one type to an XML config file by hand, through LINQ to XML
 * rather than the configuration system. Both directions use the same list of properties, public
 * instance properties with a getter and a setter, and match each one to an add element by key,
 * taking the first match when a key repeats. ToText and FromText are a matched pair: simple types
 * use the invariant culture and everything else uses Json.NET, so a saved file reads back the same
 * under any machine culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace Dorlevel.Framework.Settings
{
    /// <summary>
    /// Keeps a settings object in the appSettings section of an app.config file: one
    /// &lt;add key value&gt; per public property. Simple values are written as text, others as JSON.
    /// Entries of the file that are not properties stay as they are.
    /// </summary>
    public class NAppConfigSettingSerializer
    {
        private readonly Type _settingsType;
        private readonly string _path;

        public NAppConfigSettingSerializer(Type settingsType, string path)
        {
            _settingsType = settingsType;
            // Backslashes become the platform's separator, so a Windows-style path also works on
            // Unix.
            _path = path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public void Serialize(object settings)
        {
            var doc = Load();
            var appSettings = doc.Root.Element("appSettings");
            // The appSettings element is created when missing; Load itself starts from an empty
            // configuration root when the file is missing or zero bytes long.
            if (appSettings == null) doc.Root.Add(appSettings = new XElement("appSettings"));
            foreach (var p in Properties())
            {
                var value = ToText(p.GetValue(settings, null), p.PropertyType);
                var add = appSettings.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == p.Name);
                if (add == null) appSettings.Add(add = new XElement("add", new XAttribute("key", p.Name)));
                // A null property value is saved as an empty value attribute rather than by
                // removing the entry.
                add.SetAttributeValue("value", value ?? string.Empty);
            }
            var dir = Path.GetDirectoryName(Path.GetFullPath(_path));
            // Creates the folder first so saving to a new location works; CreateDirectory does
            // nothing when the folder exists.
            Directory.CreateDirectory(dir);
            doc.Save(_path);
        }

        public object Deserialize()
        {
            // The settings type needs a public parameterless constructor; properties with no
            // matching key keep the values that constructor gives.
            var settings = Activator.CreateInstance(_settingsType);
            if (!File.Exists(_path)) return settings;
            var appSettings = Load().Root.Element("appSettings");
            if (appSettings == null) return settings;
            foreach (var p in Properties())
            {
                var add = appSettings.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == p.Name);
                if (add == null) continue;
                // A key without a value attribute reads as null text and is then treated like
                // empty text.
                p.SetValue(settings, FromText((string)add.Attribute("value"), p.PropertyType), null);
            }
            return settings;
        }

        private XDocument Load()
        {
            if (File.Exists(_path) && new FileInfo(_path).Length > 0) return XDocument.Load(_path);
            return new XDocument(new XElement("configuration"));
        }

        private PropertyInfo[] Properties()
        {
            return _settingsType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite).ToArray();
        }

        private static bool IsSimple(Type t)
        {
            // A nullable type is judged by its underlying type, so int? counts as simple and
            // DateTime? too.
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid);
        }

        private static string ToText(object value, Type type)
        {
            if (value == null) return null;
            if (!IsSimple(type)) return JsonConvert.SerializeObject(value);
            // Example: 1.5 is written as 1.5, never 1,5, true becomes True, and an enum is written
            // as its name.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object FromText(string text, Type type)
        {
            // Empty text gives null for a JSON-typed property, which mirrors how ToText saved a
            // null value.
            if (!IsSimple(type)) return string.IsNullOrEmpty(text) ? null : JsonConvert.DeserializeObject(text, type);
            var t = Nullable.GetUnderlyingType(type) ?? type;
            // With empty text, a string property gets that text back (empty or null), a
            // non-nullable value type gets its default, and anything else gets null. Example: an
            // empty value gives 0 for an int property and null for an int? property.
            if (string.IsNullOrEmpty(text)) return t == typeof(string) ? text : (type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null);
            // Parses names case-sensitively; numeric text is also accepted by Enum.Parse.
            if (t.IsEnum) return Enum.Parse(t, text);
            // Handled apart because Convert.ChangeType cannot turn a string into a Guid.
            if (t == typeof(Guid)) return Guid.Parse(text);
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }
    }
}
