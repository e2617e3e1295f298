using System.Collections.Generic;
using System.Linq;
using System.Text;
using HR.Rest.Core.Exceptions;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using static Dorlevel.Framework.Utils.Extensions.CommonExtension;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;

namespace HR.Rest.Core.Helpers
{
    /// <summary>
    /// The filter DTO query
    /// </summary>
    public class FilterDtoQuery
    {
        #region [ Features  ]

        /// <summary>
        /// Gets or sets the filter
        /// </summary>
        /// <value>
        /// The filter
        /// </value>
        public FilterDTO Filter { get; set; }

        /// <summary>
        /// Gets or sets the authority path
        /// </summary>
        /// <value>
        /// The authority path
        /// </value>
        public string AuthorityPath { get; set; }

        /// <summary>
        /// Gets or sets the absolute path
        /// </summary>
        /// <value>
        /// The absolute path
        /// </value>
        public string AbsolutePath { get; set; }

        /// <summary>
        /// Gets or sets the main path
        /// </summary>
        /// <value>
        /// The main path
        /// </value>
        public string MainPath { get; set; }

        /// <summary>
        /// Gets or sets the version path
        /// </summary>
        /// <value>
        /// The version path
        /// </value>
        public string VersionPath { get; set; }

        /// <summary>
        /// Gets or sets the validation errors
        /// </summary>
        /// <value>
        /// The validation errors
        /// </value>
        public IList<QueryStringError> ValidationErrors { get; set; }

        /// <summary>
        /// Determines whether this instance has error
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has error; otherwise, <c>false</c>.
        /// </returns>
        public bool HasError()
        {
            return ValidationErrors.Assigned() && ValidationErrors.Any();
        }

        /// <summary>
        /// Determines whether this instance has fields.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has fields; otherwise, <c>false</c>.
        /// </returns>
        public bool HasFields()
        {
            // Throws when Filter is null; only the Fields list is null-checked here.
            return Filter.Fields != null && Filter.Fields.Any();
        }

        /// <summary>
        /// Determines whether this instance has expand options.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has expand options; otherwise, <c>false</c>.
        /// </returns>
        public bool HasExpandOptions()
        {
            // Any one of a non-zero expand level, the full-level flag or a non-empty expand list
            // counts as an expand option.
            return (Filter.ExpandLevel != default(int) || Filter.ExpandLevelFull || (Filter.Expand != null && Filter.Expand.Any()));
        }


        /// <summary>
        /// Gets the expandable filter.
        /// </summary>
        /// <returns></returns>
        public ExpandableFilterDTO GetExpandableFilter()
        {
            // Copies matching members from Filter into a new ExpandableFilterDTO; the cast yields
            // null if the injection returns another type.
            return new ExpandableFilterDTO().InjectFrom<ExpandableFilterDTO>(Filter, true) as ExpandableFilterDTO;
        }

        /// <summary>
        /// Gets the version of the clone.
        /// </summary>
        /// <returns></returns>
        public FilterDtoQuery GetClone()
        {
            // The Filter is copied (its lists stay shared), so the link builders' paging changes
            // stay on the clone; ValidationErrors is the same instance as the source.
            return new FilterDtoQuery
            {
                AuthorityPath = this.AuthorityPath,
                AbsolutePath = this.AbsolutePath,
                MainPath = this.MainPath,
                VersionPath = this.VersionPath,
                ValidationErrors = this.ValidationErrors,
                Filter = this.Filter.InjectFrom(this.Filter, (List<string>)null),
            };
        }

        /// <summary>
        /// Gets the query string from parameters.
        /// </summary>
        /// <returns></returns>
        public string GetQueryStringFromParameters()
        {
            // Each option is written with a leading '&'; the first one is turned into '?' at the
            // end, so the order of appends decides nothing but key order.
            var builder = new StringBuilder();

            // Zero or negative page numbers and sizes are left out, so the reader falls back to
            // its own defaults.
            if (Filter.PageNo > 0)
                builder.Append("&offset=").Append(Filter.PageNo);

            if (Filter.PageSize > 0)
                builder.Append("&limit=").Append(Filter.PageSize);

            if (Filter.First)
                builder.Append("&first=true");

            if (Filter.Fields.Assigned() && Filter.Fields.Any())
                builder.Append("&fields=").Append(string.Join(",", Filter.Fields));

            if (Filter.Last)
                builder.Append("&last=true");

            if (Filter.TotalCount)
                builder.Append("&count=true");

            if (Filter.WithCount)
                builder.Append("&withCount=true");

            if (Filter.ExpandLevel > 0)
                builder.Append("&expandLevel=").Append(Filter.ExpandLevel);

            // Order entries are split by direction into "sort" (ascending) and "desc" (descending)
            // lists; their relative order across the two directions is not kept.
            if (Filter.OrderList.Assigned() && Filter.OrderList.Any())
            {
                // Ascending
                var asc = Filter.OrderList.Where(a => a.SortDir == NOrderDir.Ascending);
                // Descending
                var desc = Filter.OrderList.Where(a => a.SortDir == NOrderDir.Descending);

                if (asc.Assigned() && asc.Any())
                {
                    builder.Append("&sort=");
                    foreach (var item in asc)
                    {
                        builder.Append(item.MemberName).Append(",");
                    }
                    // Drops the trailing comma. Example: members A and B give "&sort=A,B".
                    builder.Remove(builder.Length - 1, 1);
                }

                if (desc.Assigned() && desc.Any())
                {
                    builder.Append("&desc=");
                    foreach (var item in desc)
                    {
                        builder.Append(item.MemberName).Append(",");
                    }
                    builder.Remove(builder.Length - 1, 1);
                }
            }

            if (Filter.Expand.Assigned() && Filter.Expand.Any())
            {
                builder.Append("&expand=");
                foreach (string expand in Filter.Expand)
                {
                    builder.Append(expand).Append(",");
                }
                builder.Remove(builder.Length - 1, 1);
            }

            // Only replaces the first character when something was appended; with no options the
            // result is just the authority and absolute path.
            if (builder.Length > 0) builder[0] = '?';
            // The path goes in front after the '?' swap, so index 0 above always refers to the
            // first option separator.
            builder.Insert(0, $"{this.AuthorityPath}{this.AbsolutePath}");

            return builder.ToString();
        }

        /// <summary>
        /// Gets the sort type
        /// </summary>
        /// <param name="sortType"></param>
        /// <returns></returns>
        private string GetQuerySortType(Models.Common.SortOrderType sortType)
        {
            if (sortType == Models.Common.SortOrderType.Desc) return "desc";
            return string.Empty;
        }

        #endregion [ Features  ]
    }
}
