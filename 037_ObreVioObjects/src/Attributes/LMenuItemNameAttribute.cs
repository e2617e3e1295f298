using System;

namespace ObreVio.Objects.Attributes
{
    /// <summary>
    /// Links a controller class or action to a main-menu key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class LMenuItemNameAttribute : System.Attribute
    {
        /// <summary>
        /// Menü item'ın main menüsündeki key'i.
        /// Örnek key: "DataEntryAndSearchHeaderEEDetailsText/PersonalAndImortantInformationAdd"
        /// </summary>
        public string MenuItemName { get; }

        public LMenuItemNameAttribute(string menuItemName)
        {
            MenuItemName = menuItemName;
        }
    }
}
