using System;

namespace ObreVio.Objects.Attributes
{
    /// <summary>
    /// The menu key that is shown active while an action runs, when it differs from the action's own item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class LMenuActiveNameAttribute : Attribute
    {
        public string MenuActiveName { get; }

        public LMenuActiveNameAttribute(string menuActiveName)
        {
            MenuActiveName = menuActiveName;
        }
    }

    /// <summary>Marks an action that is reached without the menu access check.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class SkipAccessControllerAttribute : Attribute
    {
    }
}
