/*
 * Checked-row helpers for Telerik grids that read each row's first cell as its check state.
 * HasCheckedRow stops at the first checked row, and GetCheckedRows collects all checked rows.
 */
using KVKK.Lib.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;

namespace KVKK.Extensions
{
    public static class RadGridViewExtensions
    {
        public static bool HasCheckedRow(this RadGridView radGridView)
        {
            foreach(GridViewRowInfo row in radGridView.Rows)
            {
                if(row.IsChecked())
                {
                    return true;
                }
            }

            return false;
        }

        public static IList<GridViewRowInfo> GetCheckedRows(this RadGridView radGridView)
        {
            return radGridView.Rows.Where(i => i.IsChecked()).ToList();
        }

        public static bool IsChecked(this GridViewRowInfo row)
        {
            // A row whose first column is not a checkbox column throws, so these helpers fail on
            // grids without a checkbox at index 0.
            if (!(row.Cells[0].ColumnInfo is GridViewCheckBoxColumn))
            {
                throw new Exception("Satırın ilk kolonu checkbox icermiyor");
            }

            return row.Cells[0].Value != null && row.Cells[0].Value.ToBool();
        }
    }
}
