/*
 * Implemented by view data types that expose a settable MenuItemModel through MenuItem.
 */
namespace ObreVio.Objects.UI.ViewData
{
    public interface IHaveMenuItem
    {
        MenuItemModel MenuItem { get; set; }
    }
}
