// Stand-in for SharpSetup's setup-wide variables, shared by all wizard steps.
using System;
using System.Collections.Generic;

namespace SharpSetup.Base
{
    public class ChangeStepEventArgs : EventArgs
    {
        public ChangeStepEventArgs()
        {
            Continue = true;
        }

        /// <summary>Set to false to keep the wizard on the current step.</summary>
        public bool Continue { get; set; }
    }

    public static class Globals
    {
        private static readonly Dictionary<string, object> _variables = new Dictionary<string, object>();

        /// <summary>An unset variable reads as the type's default.</summary>
        public static T GetVariable<T>(string name)
        {
            lock (_variables)
            {
                object value;
                return _variables.TryGetValue(name, out value) && value is T ? (T)value : default(T);
            }
        }

        public static void SetVariable<T>(string name, T value)
        {
            lock (_variables)
                _variables[name] = value;
        }
    }
}
