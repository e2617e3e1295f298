/*
 * Holds one visibility flag for a menu entry, false by default.
 */
namespace ObreVio.Objects.UI.ViewData
{
    public class MenuItemModel
    {
        public bool Visible { get; set; }
    }
}
