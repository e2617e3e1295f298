/*
 * Renames members inside a Kendo DataSourceRequest's sort descriptors and inside a serialized
 * filter string, so grid column names can be mapped to server-side property paths before the query
 * runs.
 */
using Kendo.Mvc;
using Kendo.Mvc.UI;
using System;

namespace ObreVio.B2E.UI.Extensions
{
    public static class KendoHelper
    {
        /// <summary>
        /// Only the sort descriptors change; the request's filters are not touched.
        /// </summary>
        public static void ReplaceAllDescriptors(this DataSourceRequest dataSourceRequest, string oldValue, string newValue)
        {
            ReplaceSortDescriptors(dataSourceRequest, oldValue, newValue);
        }

        public static void ReplaceSortDescriptors(this DataSourceRequest dataSourceRequest, string oldValue, string newValue)
        {
            if (dataSourceRequest != null && dataSourceRequest.Sorts != null && dataSourceRequest.Sorts.Count > 0)
            {
                foreach (var item in dataSourceRequest.Sorts)
                {
                    // Replace works on any substring, so replacing "Name" with "FullName" also
                    // turns "LastName" into "LastFullName".
                    item.Member = item.Member.Replace(oldValue, newValue);
                }
            }
        }

        public static void PrependAllDescriptors(this DataSourceRequest dataSourceRequest, string prependValue)
        {
            PrependSortDescriptors(dataSourceRequest, prependValue);
        }

        public static void PrependSortDescriptors(this DataSourceRequest dataSourceRequest, string prependValue)
        {
            if (dataSourceRequest != null && dataSourceRequest.Sorts != null && dataSourceRequest.Sorts.Count > 0)
            {
                foreach (var item in dataSourceRequest.Sorts)
                {
                    // For example, the prefix "Employee." turns "Name" into "Employee.Name".
                    item.Member = prependValue + item.Member;
                }
            }
        }

        public static string ReplaceFilterMember(this string filter, string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(filter))
            {
                return filter;
            }

            // Adding "~" targets the member part of Kendo's filter syntax: with oldValue "Name"
            // and newValue "Full.Name", "Name~eq~'x'" becomes "Full.Name~eq~'x'". A null or empty
            // filter is returned as it is.
            return filter.Replace(oldValue + "~", newValue + "~");
        }
    }
}
