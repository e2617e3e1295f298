/*
 * Holds menu, tab and action state for a finance page, with a payroll tab at 0 and an advance
 * request tab at 1. The index map built by InitTabsByIndex backs both the default-tab and
 * visibility queries.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.UI.ViewData
{
    public class B2EFinanceViewData : B2EViewDataBase, IHaveTab, IHaveMenuItem
    {
        public B2EFinanceViewData()
        {
            MenuItem = new MenuItemModel();
			MyPayrollTab = new TabModel(0);
			MyAdvanceRequestsTab = new TabModel(1);
		}

        public MenuItemModel MenuItem { get; set; }
		public TabModel MyPayrollTab { get; set; }
        public TabModel MyAdvanceRequestsTab { get; set; }

		public bool AddAdvanceRequestActionVisible { get; set; }
	    public bool PayslipActionVisible { get; set; }

		public Dictionary<int, TabModel> TabsByIndex { get; set; }

        public void InitTabsByIndex()
        {
			TabsByIndex = new Dictionary<int, TabModel>
            {
                { MyPayrollTab.Index, MyPayrollTab },
                { MyAdvanceRequestsTab.Index, MyAdvanceRequestsTab }
            };
        }

        public int GetDefaultTabIndex()
        {
            // With the payroll tab hidden and the advance tab visible this returns 1; with both
            // hidden it falls through to 0.
            foreach (KeyValuePair<int, TabModel> pair in TabsByIndex)
            {
                TabModel tab = pair.Value;
                if (tab.Visible)
                    return tab.Index;
            }

            return MyPayrollTab.Index;
        }

        public bool IsTabVisible(int tabIndex)
        {
            // Indexes other than 0 and 1 throw KeyNotFoundException.
            return TabsByIndex[tabIndex].Visible;
        }
    }
}
