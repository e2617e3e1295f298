/*
 * Tab contract for view data: it sets up the tabs, reports a default index and tests whether each
 * index is visible.
 */
namespace ObreVio.Objects.UI.ViewData
{
    public interface IHaveTab
    {
        void InitTabsByIndex();
        int GetDefaultTabIndex();
        bool IsTabVisible(int tabIndex);
    }
}
