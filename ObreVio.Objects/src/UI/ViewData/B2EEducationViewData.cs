/*
 * Holds menu, action and tab state for a page with four tabs at indexes 0 to 3. InitTabsByIndex
 * must run before GetDefaultTabIndex or IsTabVisible, since both read its dictionary. The
 * dictionary stores references to the tabs, so later Visible changes show up, but replacing a tab
 * property afterwards does not.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.UI.ViewData
{
    public class B2EEducationViewData : B2EViewDataBase, IHaveTab, IHaveMenuItem
    {
        public B2EEducationViewData()
        {
            MenuItem = new MenuItemModel();
            MyEducationRequestsTab = new TabModel(0);
            MyEducationsTab = new TabModel(1);
            MyTeamEducationRequestsTab = new TabModel(2);
            EducationPlansTab = new TabModel(3);
        }

        public MenuItemModel MenuItem { get; set; }
        public TabModel MyEducationRequestsTab { get; set; }
        public TabModel MyEducationsTab { get; set; }
        public TabModel MyTeamEducationRequestsTab { get; set; }
        public TabModel EducationPlansTab { get; set; }

        public bool RequestActionVisible { get; set; }
        public bool RequestForMyTeamActionVisible { get; set; }

        public Dictionary<int, TabModel> TabsByIndex { get; set; }

        public void InitTabsByIndex()
        {
            TabsByIndex = new Dictionary<int, TabModel>
            {
                { MyEducationRequestsTab.Index, MyEducationRequestsTab },
                { MyEducationsTab.Index, MyEducationsTab },
                { MyTeamEducationRequestsTab.Index, MyTeamEducationRequestsTab},
                { EducationPlansTab.Index, EducationPlansTab }
            };
        }

        public int GetDefaultTabIndex()
        {
            // Returns the first visible tab met while enumerating. Dictionary does not promise an
            // order, though with only insertions and no removals it yields 0, 1, 2, 3.
            foreach (KeyValuePair<int, TabModel> pair in TabsByIndex)
            {
                TabModel tab = pair.Value;
                if (tab.Visible)
                    return tab.Index;
            }

            // With no tab visible it falls back to index 0, even though that tab is hidden.
            return MyEducationRequestsTab.Index;
        }

        public bool IsTabVisible(int tabIndex)
        {
            return TabsByIndex[tabIndex].Visible;
        }
    }
}
