using System.Linq;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Lib.Helpers.B2E
{
    public static class B2EViewDataHelper
    {
        /// <summary>Whether any tab of a section's view data is shown (its menu item follows from that).</summary>
        public static bool HasVisibleTabs(object performance)
        {
            return performance != null && performance.GetType().GetProperties()
                .Where(p => p.PropertyType == typeof(TabModel))
                .Any(p => ((TabModel)p.GetValue(performance))?.Visible == true);
        }
    }
}
