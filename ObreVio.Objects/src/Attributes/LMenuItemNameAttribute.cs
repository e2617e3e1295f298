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

        /// <summary>The key with the menu item's title text.</summary>
        public LMenuItemNameAttribute(string menuItemName, string menuItemTitle) : this(menuItemName)
        {
            MenuItemTitle = menuItemTitle;
        }

        /// <summary>The key with a flag that the item stands in the main menu itself.</summary>
        public LMenuItemNameAttribute(string menuItemName, bool isMainMenuItem) : this(menuItemName)
        {
            IsMainMenuItem = isMainMenuItem;
        }

        public string MenuItemTitle { get; }
        public bool IsMainMenuItem { get; }
    }
}
