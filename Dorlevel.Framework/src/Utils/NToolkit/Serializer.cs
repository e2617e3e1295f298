using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Dorlevel.Framework.Utils.NToolkit
{
    /// <summary>
    /// XML and JSON text serialization. Some callers import Dorlevel.Framework.Utils.NToolkit.Serializer
    /// as a namespace and call JSON.Deserialize; others call Serializer.JSON / Serializer.XmlSerialize.
    /// A type and a namespace can't share a name, so the net48 build (the namespace callers) gets
    /// the namespace plus Dorlevel.Common.Serializer, which callers in Dorlevel.Common.* find by name,
    /// and the net10 build (036) gets this class. Both hand on to JsonText and XmlText.
    /// </summary>
    public static class XmlText
    {
        public static string XmlSerialize(object value)
        {
            var serializer = new XmlSerializer(value.GetType());
            var sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { Indent = true, Encoding = Encoding.UTF8 }))
            {
                serializer.Serialize(writer, value);
            }
            return sb.ToString();
        }
    }

    public static class JsonText
    {
        /// <summary>includeTypeNames: the text carries $type entries.</summary>
        public static T Deserialize<T>(string json, bool includeTypeNames)
        {
            return JsonConvert.DeserializeObject<T>(json, Settings(includeTypeNames));
        }

        private static JsonSerializerSettings Settings(bool includeTypeNames)
        {
            return new JsonSerializerSettings { TypeNameHandling = includeTypeNames ? TypeNameHandling.Auto : TypeNameHandling.None };
        }
    }

#if !NETFRAMEWORK
    public static class Serializer
    {
        public static string XmlSerialize(object value) { return XmlText.XmlSerialize(value); }

        public static class JSON
        {
            public static T Deserialize<T>(string json, bool includeTypeNames) { return JsonText.Deserialize<T>(json, includeTypeNames); }
        }
    }
#endif
}

#if NETFRAMEWORK
namespace Dorlevel.Framework.Utils.NToolkit.Serializer
{
    public static class JSON
    {
        public static T Deserialize<T>(string json, bool includeTypeNames) { return JsonText.Deserialize<T>(json, includeTypeNames); }
    }
}

namespace Dorlevel.Common
{
    using Dorlevel.Framework.Utils.NToolkit;

    /// <summary>Serializer.JSON / Serializer.XmlSerialize for the net48 callers (see XmlText).</summary>
    public static class Serializer
    {
        public static string XmlSerialize(object value) { return XmlText.XmlSerialize(value); }

        public static class JSON
        {
            public static T Deserialize<T>(string json, bool includeTypeNames) { return JsonText.Deserialize<T>(json, includeTypeNames); }
        }
    }
}
#endif
