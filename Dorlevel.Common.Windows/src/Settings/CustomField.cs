/*
 * Holds a custom setting's name and data type, both fixed at construction. The name keys values in
 * CustomSettings, and the type sets the descriptor's property type and default value.
 */
using System;
using Dorlevel.Common.Windows.Misc;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Utils.NToolkit;

namespace Dorlevel.Common.Windows.Settings
{
    /// <summary>
    /// Custom field özellikleri içerir.
    /// </summary>
    public class CustomField
    {
        public CustomField(string name, Type dataType)
        {
            Name = name;
            DataType = dataType;
        }
        public string Name { get; private set; }
        public Type DataType { get; private set; }
    }
}
