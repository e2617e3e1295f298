/*
 * Holds menu, layout, widget and tab state for a suggestion and complaint page with two tabs at 0
 * and 1. The default and visibility queries use the map built by InitTabsByIndex.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.UI.ViewData
{
    public class B2ESuggestionComplaintViewData : B2EViewDataBase, IHaveTab, IHaveMenuItem
    {
        public B2ESuggestionComplaintViewData()
        {
            MenuItem = new MenuItemModel();
            MySuggestionsTab = new TabModel(0);
			MySuggestionAssignmentsTab = new TabModel(1);
		}

        public MenuItemModel MenuItem { get; set; }

		public bool LayoutButtonVisible { get; set; }

        public TabModel MySuggestionsTab { get; set; }
        public TabModel MySuggestionAssignmentsTab { get; set; }

        public bool WidgetVisible { get; set; }

        public Dictionary<int, TabModel> TabsByIndex { get; set; }

        public void InitTabsByIndex()
        {
			TabsByIndex = new Dictionary<int, TabModel>
            {
                { MySuggestionsTab.Index, MySuggestionsTab },
				{ MySuggestionAssignmentsTab.Index, MySuggestionAssignmentsTab }
            };
        }

        public int GetDefaultTabIndex()
        {
            // Returns the first visible tab, so with only the assignments tab visible it gives 1;
            // with neither visible it returns 0.
            foreach (KeyValuePair<int, TabModel> pair in TabsByIndex)
            {
                TabModel tab = pair.Value;
                if (tab.Visible)
                    return tab.Index;
            }

            return MySuggestionsTab.Index;
        }

        public bool IsTabVisible(int tabIndex)
        {
            // Indexes other than 0 or 1, or a call made before InitTabsByIndex, throw.
            return TabsByIndex[tabIndex].Visible;
        }
    }
}
