// Stand-in for SharpSetup's connection to the Windows Installer session (msi.dll is not here).
// Properties, directories and feature states live in memory; the setup's start fills them from
// its command line the way msiexec takes NAME=value pairs.
using System;
using System.Collections.Generic;
using SharpSetup.Base.Conditions;

namespace SharpSetup.Base
{
    public enum FeatureState
    {
        Local,
        Absent,
        Disabled
    }

    public sealed class MsiConnection
    {
        private static readonly MsiConnection _instance = new MsiConnection();
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        private MsiConnection()
        {
            Features = new FeatureCollection();
        }

        public static MsiConnection Instance
        {
            get { return _instance; }
        }

        public FeatureCollection Features { get; private set; }

        /// <summary>An unset property reads as the empty string, as in Windows Installer.</summary>
        public string GetProperty(string name)
        {
            string value;
            return _properties.TryGetValue(name, out value) ? value : string.Empty;
        }

        public void SetProperty(string name, string value)
        {
            _properties[name] = value ?? string.Empty;
        }

        /// <summary>A directory's target path; directories are properties of the same name.</summary>
        public string GetPath(string directory)
        {
            return GetProperty(directory);
        }

        /// <summary>
        /// Reads msiexec-style arguments: NAME=value sets a property, REMOVE=a,b marks features
        /// Absent and DISABLE=a,b marks them Disabled; every other feature stays Local.
        /// </summary>
        public void Load(IEnumerable<string> arguments)
        {
            foreach (var argument in arguments)
            {
                var eq = argument.IndexOf('=');
                if (eq <= 0)
                    continue;
                var name = argument.Substring(0, eq);
                var value = argument.Substring(eq + 1);
                if (name == "REMOVE" || name == "DISABLE")
                {
                    foreach (var id in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        Features[id].State = name == "REMOVE" ? FeatureState.Absent : FeatureState.Disabled;
                }
                else
                {
                    SetProperty(name, value);
                }
            }
        }
    }
}
