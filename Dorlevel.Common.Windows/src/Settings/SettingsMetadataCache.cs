using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Dorlevel.Common.Windows.Settings
{
    /// <summary>
    /// Process-wide, thread-safe store of property descriptors keyed by type. Entries are never
    /// removed.
    /// </summary>
    internal class SettingsMetadataCache
    {
        #region Static Fields

        /// <summary>
        ///     Holds the properties dictionary.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, PropertyDescriptorCollection> Properties =
            new ConcurrentDictionary<Type, PropertyDescriptorCollection>();

        #endregion Static Fields

        #region Public Methods

        /// <summary>
        ///     Gets the properties for type.
        /// </summary>
        /// <param name="t">The type.</param>
        /// <returns>
        ///     The properties for type.
        /// </returns>
        public static PropertyDescriptorCollection GetPropertiesForType(Type t)
        {
            PropertyDescriptorCollection properties = null;
            // Returns null when nothing has been added for the type yet.
            Properties.TryGetValue(t, out properties);
            return properties;
        }

        /// <summary>
        ///     Adds the properties for type.
        /// </summary>
        /// <param name="t">The type.</param>
        /// <param name="properties">The properties.</param>
        public static void AddPropertiesForType(Type t, PropertyDescriptorCollection properties)
        {
            // The first collection stored for a type wins. A later add for the same type is
            // ignored without error.
            Properties.TryAdd(t, properties);
        }

        #endregion Public Methods
    }
}
