/*
 * Holds a B2EViewData and uses reflection to find its properties whose types implement IHaveTab.
 * It initializes their tabs and checks requested tab indexes against them. Init must run before
 * the tab methods, because they read ViewData. The helper is stored in session as JSON by
 * SessionExtensions.
 */
using ObreVio.Lib.Extensions;
using System.Collections.Generic;
using System.Linq;
using ObreVio.Objects.UI.ViewData;

namespace ObreVio.B2E.UI.Helpers
{
    public class ViewDataHelper
    {
        public B2EViewData ViewData { get; set; }

        public bool IsInitialized => ViewData.Assigned();

        public void Init(B2EViewData viewData)
        {
            ViewData = viewData;
            ReloadTabsByIndex();
        }

        public void ReloadTabsByIndex()
        {
            var haveTabs = GetHaveTabs();

            foreach (var tabs in haveTabs)
                tabs.InitTabsByIndex();
        }

        private IList<IHaveTab> GetHaveTabs()
        {
            var haveTabs = new List<IHaveTab>();
            var haveTabProperties = ViewData.GetType().GetProperties()
                .Where(i => i.PropertyType.GetInterfaces().Contains(typeof(IHaveTab)));

            foreach (var haveTabProperty in haveTabProperties)
            {
                var value = haveTabProperty.GetValue(ViewData) as IHaveTab;
                haveTabs.Add(value);
            }

            return haveTabs;
        }

        public int DetermineSelectedTabIndex<T>(int selectedTabIndex)
            where T : IHaveTab
        {
            var haveTab = GetHaveTabByPropertyType<T>();
            var defaultTabIndex = haveTab.GetDefaultTabIndex();

            // A hidden tab, or an index the tab set rejects with KeyNotFoundException, falls back
            // to the default index.
            try
            {
                if (!haveTab.IsTabVisible(selectedTabIndex))
                    return defaultTabIndex;
            }
            catch (KeyNotFoundException)
            {
                return defaultTabIndex;
            }

            return selectedTabIndex;
        }

        private IHaveTab GetHaveTabByPropertyType<T>()
            where T : IHaveTab
        {
            var haveTabProperty = ViewData.GetType().GetProperties()
                .Where(i => i.PropertyType == typeof(T)).First();
            var haveTab = haveTabProperty.GetValue(ViewData) as IHaveTab;

            return haveTab;
        }
    }
}
