/*
 * Holds menu and tab state for an organisation page, with a chart tab at 0 and a recruitment tab
 * at 1. The default and visibility queries go through the map built by InitTabsByIndex.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.UI.ViewData
{
    public class B2EOrganisationViewData : B2EViewDataBase, IHaveTab, IHaveMenuItem
    {
        public B2EOrganisationViewData()
        {
            MenuItem = new MenuItemModel();
			OrganisationChartTab = new TabModel(0);
            RecruitmentTab = new TabModel(1);
		}

        public MenuItemModel MenuItem { get; set; }
		public TabModel OrganisationChartTab { get; set; }
        public TabModel RecruitmentTab { get; set; }

		public Dictionary<int, TabModel> TabsByIndex { get; set; }

        /// <summary>
        /// Builds a new map on each call from the current tab objects.
        /// </summary>
        public void InitTabsByIndex()
        {
            TabsByIndex = new Dictionary<int, TabModel>
            {
				{ OrganisationChartTab.Index, OrganisationChartTab },
                { RecruitmentTab.Index, RecruitmentTab }
            };
        }

        public int GetDefaultTabIndex()
        {
            // The first visible tab wins: if only recruitment is visible it returns 1, and with
            // none visible it returns 0.
            foreach (KeyValuePair<int, TabModel> pair in TabsByIndex)
            {
                TabModel tab = pair.Value;
                if (tab.Visible)
                    return tab.Index;
            }

            return OrganisationChartTab.Index;
        }

        public bool IsTabVisible(int tabIndex)
        {
            // Unknown indexes throw KeyNotFoundException.
            return TabsByIndex[tabIndex].Visible;
        }
    }
}
