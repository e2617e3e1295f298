/*
 * Plugs SettingsTypeDescriptor into the component model. Each call for a type descriptor wraps the
 * base provider's descriptor together with the requested type and instance, so every instance gets
 * its own settings-aware descriptor.
 */
using System;
using System.ComponentModel;


namespace Dorlevel.Common.Windows.Settings
{
    public class SettingsTypeDescriptionProvider : TypeDescriptionProvider
    {
        private ICustomTypeDescriptor _parent;
        public SettingsTypeDescriptionProvider(TypeDescriptionProvider parent): base(parent)
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            var parent = base.GetTypeDescriptor(objectType, instance);
            return new SettingsTypeDescriptor(parent, objectType, instance);
        }

    }
}
