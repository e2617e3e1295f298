/*
 * Carries only a menu item, created up front so it starts non-null.
 */
namespace ObreVio.Objects.UI.ViewData
{
    public class B2ESchedulerViewData : B2EViewDataBase, IHaveMenuItem
    {
        public B2ESchedulerViewData()
        {
            MenuItem = new MenuItemModel();
        }

        public MenuItemModel MenuItem { get; set; }
    }
}
