/*
 * Reads appSettings values from an XML config file. GetValue reloads the file on every call. It
 * selects the value attribute of the add element whose key matches, and returns the first match or
 * null. ToXPathLiteral quotes the key so it can sit inside the XPath predicate.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using System.Xml;

namespace NDF.Client.Build.VS
{
    public sealed class AppConfigFile
    {
        public string Path { get; private set; }


        public AppConfigFile(string path)
        {
            this.Path = path;
        }


        public string GetValue(string key)
        {
            var doc = new XmlDocument();
            doc.Load(this.Path);

            var nav = doc.CreateNavigator();
            XPathNodeIterator nodes = null;

            // If Select throws, nodes stays null and the method returns null.
            try
            {
                nodes = nav.Select(string.Format("configuration/appSettings/add[@key={0}]/@value", ToXPathLiteral(key)));
            }
            catch (Exception)
            {
            }

            if (nodes == null || nodes.Count == 0)
            {
                return null;
            }

            nodes.MoveNext();

            return nodes.Current.Value;
        }


        /// <summary>
        /// Chooses the quote kind the value lacks. When both kinds are present, it splits on double
        /// quotes, so a"b'c becomes concat("a", '"', "b'c"). Null yields an empty literal.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
            {
                return "\"\"";
            }

            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }

            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }

            return "concat(\"" + value.Replace("\"", "\", '\"', \"") + "\")";
        }
    }
}
