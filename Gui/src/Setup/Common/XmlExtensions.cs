/*
 * Reads key/value pairs out of .NET-style XML config files, Web.config by default. GetKeyFromNode
 * searches a node list that has already been selected. The two path methods load the file
 * themselves and collect either the appSettings add entries or the connectionString attributes
 * under dorlevel.dal/database/connections. Both return null when the folder or the file is
 * missing, and an empty dictionary when the file exists but has no matching entries, so callers
 * must tell these two cases apart.
 */
using System; 
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace Setup.Common
{
    public static class XmlExtensions
    {
        /// <summary>
        /// The first node whose key attribute equals key1 exactly, case-sensitively, wins and its
        /// value attribute is returned. That is null if the node has no value attribute. Null also
        /// means that no node matched.
        /// </summary>
        public static string GetKeyFromNode(this XmlNodeList nodes, string key1)
        {
            foreach (XmlNode node in nodes)
            {
                var key = node.SelectSingleNode("@key");
                if (key != null && string.Equals(key.Value, key1, StringComparison.InvariantCulture))
                {
                    var value = node.SelectSingleNode("@value");
                    return value?.Value;
                }
            }

            return null;
        }

        public static Dictionary<string, string> GetAppSettingsFromPath(string path, string configName = "Web.config")
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();

            if (Directory.Exists(path))
            {
                if (File.Exists(Path.Combine(path,configName)))
                {
                    XmlDocument document = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities that the
                    // file refers to.
                    document.XmlResolver = null;
                    document.Load(Path.Combine(path, configName));

                    XmlNodeList nodeList = document.SelectNodes("/configuration/appSettings/add");
                    foreach (XmlNode node in nodeList)
                    {
                        XmlNode keyNode = node.SelectSingleNode("@key");
                        if (keyNode != null)
                        {
                            XmlNode valueNode = node.SelectSingleNode("@value");
                            // Dictionary.Add throws ArgumentException if two entries share a key.
                            // An entry with no value attribute is stored with a null value.
                            settings.Add(keyNode.Value, valueNode?.Value);
                        }
                    }
                }
                else
                {
                    settings =  null;
                }
            }
            else
            {
                settings = null;
            }


            return settings;
        }

        public static Dictionary<string, string> GetConnectionStringFromPath(string path, string configName = "Web.config")
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();

            if (Directory.Exists(path))
            {
                if (File.Exists(Path.Combine(path, configName)))
                {
                    XmlDocument document = new XmlDocument();
                    document.XmlResolver = null;
                    document.Load(Path.Combine(path, configName));

                    XmlNodeList nodeList = document.SelectNodes("/configuration/dorlevel.dal/database/connections/add");
                    foreach (XmlNode node in nodeList)
                    {
                        XmlNode keyNode = node.SelectSingleNode("@connectionString");
                        if (keyNode != null)
                        {
                            // Every match uses the same key, so the dictionary holds at most one
                            // entry. A second add element with a connectionString attribute makes
                            // Add throw.
                            settings.Add("ConnectionString", keyNode.Value);
                        }
                    }
                }
                else
                {
                    settings = null;
                }
            }
            else
            {
                settings = null;
            }


            return settings;
        } 
    }
}
