/*
 * Holds menu and tab state for a page with two tabs at indexes 0 and 1. Looking up a tab by index
 * needs InitTabsByIndex to be called first.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.UI.ViewData
{
    public class B2EDebitViewData : B2EViewDataBase, IHaveTab, IHaveMenuItem
    {
        public B2EDebitViewData()
        {
            MenuItem = new MenuItemModel();
            MineTab = new TabModel(0);
            MyTeamTab = new TabModel(1);
        }

        public MenuItemModel MenuItem { get; set; }
        public TabModel MineTab { get; set; }
        public TabModel MyTeamTab { get; set; }

        public Dictionary<int, TabModel> TabsByIndex { get; set; }

        public void InitTabsByIndex()
        {
            TabsByIndex = new Dictionary<int, TabModel>
            {
                { MineTab.Index, MineTab },
                { MyTeamTab.Index, MyTeamTab }
            };
        }

        /// <summary>
        /// Always returns the first tab, whether or not it is visible.
        /// </summary>
        public int GetDefaultTabIndex()
        {
            return MineTab.Index;
        }

        public bool IsTabVisible(int tabIndex)
        {
            // Throws KeyNotFoundException for an unknown index, and NullReferenceException if
            // InitTabsByIndex has not run.
            return TabsByIndex[tabIndex].Visible;
        }
    }
}
