// Stand-in for WiX DTF's Microsoft.Deployment.WindowsInstaller (msi.dll is Windows only): the session
// of a custom action with its properties and features in memory, the action result and the attribute.
using System;
using System.Collections.Generic;

namespace Microsoft.Deployment.WindowsInstaller
{
    /// <summary>The installer session a custom action gets: properties by name (an unset one reads as ""), and the features.</summary>
    public class Session
    {
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        public Session()
        {
            Features = new FeatureInfoCollection();
        }

        public string this[string property]
        {
            get
            {
                string value;
                return _properties.TryGetValue(property, out value) ? value : string.Empty;
            }
            set { _properties[property] = value ?? string.Empty; }
        }

        public FeatureInfoCollection Features { get; private set; }
    }

    /// <summary>The features of the session's product by name; naming a feature the product lacks throws.</summary>
    public class FeatureInfoCollection
    {
        private readonly Dictionary<string, FeatureInfo> _features = new Dictionary<string, FeatureInfo>();

        public FeatureInfo this[string feature]
        {
            get
            {
                FeatureInfo info;
                if (!_features.TryGetValue(feature, out info))
                    throw new ArgumentException("Unknown feature: " + feature, "feature");
                return info;
            }
        }

        /// <summary>Adds a feature of the product with its current and requested states.</summary>
        public FeatureInfo Add(string name, InstallState currentState, InstallState requestState)
        {
            var info = new FeatureInfo(name) { CurrentState = currentState, RequestState = requestState };
            _features[name] = info;
            return info;
        }
    }

    public class FeatureInfo
    {
        internal FeatureInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public InstallState CurrentState { get; internal set; }
        public InstallState RequestState { get; set; }
    }

    public enum InstallState
    {
        Unknown = -1,
        Absent = 2,
        Local = 3,
        Source = 4
    }

    public enum ActionResult
    {
        Success = 0,
        Failure = 2
    }

    /// <summary>Marks a method as a custom action entry point.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CustomActionAttribute : Attribute
    {
    }
}
