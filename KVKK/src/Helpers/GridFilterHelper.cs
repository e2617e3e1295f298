/*
 * Switches every date-time column of a grid to time-based filtering and leaves all other columns
 * unchanged.
 */
using Telerik.WinControls.UI;

namespace KVKK.Helpers
{
    public class GridFilterHelper
    {
        public static void SetDateTimeColumnFilterFormat(RadGridView grid)
        {
            foreach (GridViewDataColumn column in grid.Columns)
            {
                if(column is GridViewDateTimeColumn)
                {
                    ((GridViewDateTimeColumn)column).FilteringMode = GridViewTimeFilteringMode.Time;
                }
            }
        }
    }
}
