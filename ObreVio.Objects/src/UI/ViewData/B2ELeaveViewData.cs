/*
 * Holds menu, action, widget, filter and tab state for a leave page with four tabs at indexes 0 to
 * 3, plus an absence info object. InitTabsByIndex builds the index map that IsTabVisible reads, so
 * call it after the tabs are set up.
 */
using System.Collections.Generic;
using ObreVio.Objects.Domain.B2E;

namespace ObreVio.Objects.UI.ViewData
{
    public class B2ELeaveViewData : B2EViewDataBase, IHaveTab, IHaveMenuItem
    {
        public B2ELeaveViewData()
        {
            MenuItem = new MenuItemModel();
            MineTab = new TabModel(0);
            MyTeamTab = new TabModel(1);
            MyTeamRemainingLeaveTab = new TabModel(2);
			MyTeamSchedulerTab = new TabModel(3);
		}

        public MenuItemModel MenuItem { get; set; }

		public bool LayoutButtonVisible { get; set; }
		public TabModel MineTab { get; set; }
        public TabModel MyTeamTab { get; set; }
        public TabModel MyTeamRemainingLeaveTab { get; set; }
        public TabModel MyTeamSchedulerTab { get; set; }

        public bool AddActionVisible { get; set; }
        public bool AddForMyTeamActionVisible { get; set; }

        public bool RemainingAbsencesWidgetVisible { get; set; }
        public bool AbsentEmployeesWidgetVisible { get; set; }

        public Dictionary<int, TabModel> TabsByIndex { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        public AbsenceInfoTab B2EAbsenceInfo { get; set; }

		public bool MyTeamCalenderFilterVisible { get; set; }
		public bool MyTeamAbsenteeRequestFilterVisible { get; set; }

		public void InitTabsByIndex()
        {
            TabsByIndex = new Dictionary<int, TabModel>
            {
                { MineTab.Index, MineTab },
                { MyTeamTab.Index, MyTeamTab },
                { MyTeamRemainingLeaveTab.Index, MyTeamRemainingLeaveTab },
                { MyTeamSchedulerTab.Index, MyTeamSchedulerTab }
            };
        }

        /// <summary>
        /// Unlike the pages that pick the first visible tab, this always returns index 0, visible
        /// or not.
        /// </summary>
        public int GetDefaultTabIndex()
        {
            return MineTab.Index;
        }

        public bool IsTabVisible(int tabIndex)
        {
            // Throws if the map was never built or the index is outside 0 to 3.
            return TabsByIndex[tabIndex].Visible;
        }
    }
}
