/*
 * Holds menu and tab state for a performance page with three tabs at indexes 0 to 2.
 * InitTabsByIndex builds the map that IsTabVisible needs, while the default tab is fixed.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.UI.ViewData
{
    public class B2EPerformanceViewData : B2EViewDataBase, IHaveTab, IHaveMenuItem
    {
        public B2EPerformanceViewData()
        {
            MenuItem = new MenuItemModel();
			WaitingEvaluationOperationsTab = new TabModel(0);
            DefineTargetOperationsTab = new TabModel(1);
            EvaluationResultsTab = new TabModel(2);
		}

        public MenuItemModel MenuItem { get; set; }
		public TabModel WaitingEvaluationOperationsTab { get; set; }
        public TabModel DefineTargetOperationsTab { get; set; }
        public TabModel EvaluationResultsTab { get; set; }

		public Dictionary<int, TabModel> TabsByIndex { get; set; }

        public void InitTabsByIndex()
        {
			TabsByIndex = new Dictionary<int, TabModel>
            {
                { WaitingEvaluationOperationsTab.Index, WaitingEvaluationOperationsTab },
                { DefineTargetOperationsTab.Index, DefineTargetOperationsTab },
                { EvaluationResultsTab.Index, EvaluationResultsTab }
            };
        }

        public int GetDefaultTabIndex()
        {
            // Always returns index 0 regardless of visibility, so a caller wanting a visible
            // default has to check IsTabVisible itself.
            return WaitingEvaluationOperationsTab.Index;
        }

        public bool IsTabVisible(int tabIndex)
        {
            // Throws KeyNotFoundException outside 0 to 2, and NullReferenceException if the map
            // was never built.
            return TabsByIndex[tabIndex].Visible;
        }
    }
}
