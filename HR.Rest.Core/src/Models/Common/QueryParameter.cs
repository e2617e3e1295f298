/*
 * Holds the parsed options of a list query and rebuilds them into a request URL.
 * GetQueryStringFromParameters appends each set option as an "&key=value" segment, turns the first
 * '&' into '?', and prefixes AuthorityPath and AbsolutePath. Validation problems collect in
 * ValidationErrors, which HasError reports. GetClone copies scalars but shares every collection
 * with the original.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Utils.Extensions;

namespace HR.Rest.Core.Models.Common
{
    public class QueryParameter
    {
        /// <summary>
        /// This is keyed by field name, so each field can carry only one sort direction.
        /// </summary>
        public Dictionary<string, SortOrderType> SortFields = new Dictionary<string, SortOrderType>();
        public List<string> ExpandChildFilters = new List<string>();
        public List<string> FilterFields = new List<string>();
        private bool _isSortFieldsProcessed;

        public int Limit { get; set; }
        public int Offset { get; set; }
        public string ExpandLevel { get; set; }
        public bool First { get; set; }
        public bool Last { get; set; }
        public bool Count { get; set; }
        public bool WithCount { get; set; }
        public string Language { get; set; }
        public string AuthorityPath { get; set; }
        public string AbsolutePath { get; set; }
        public string MainPath { get; set; }
        public string VersionPath { get; set; }
        public List<QueryClause> QueryClauses { get; set; }
        public List<Exceptions.QueryStringError> ValidationErrors = new List<Exceptions.QueryStringError>();

        /// <summary>
        /// Defaults are the first record (offset 0), 10 records per page, and no total count.
        /// </summary>
        public QueryParameter()
        {
            Offset = 0;
            Limit = 10;
            WithCount = false;
        }

        public string GetQueryStringFromParameters()
        {
            var queryString = new System.Text.StringBuilder();

            // An offset of 0 and a limit of 0 or less are left out of the URL.
            if (Offset > 0)
            {
                queryString.Append("&offset=").Append(Offset);
            }
            if (Limit > 0)
            {
                queryString.Append("&limit=").Append(Limit);
            }
            if (First)
            {
                queryString.Append("&first=true");
            }

            if (FilterFields.Assigned() && FilterFields.Any())
            {
                // Fields are joined with commas, e.g. ["id","name"] gives "&fields=id,name".
                queryString.Append("&fields=").Append(string.Join(",", FilterFields));
            }


            if (Last)
            {
                queryString.Append("&last=true");
            }
            if (Count)
            {
                queryString.Append("&count=true");
            }
            if (WithCount)
            {
                queryString.Append("&withCount=true");
            }

            if (!string.IsNullOrEmpty(ExpandLevel))
            {
                queryString.Append("&expandLevel=").Append(ExpandLevel);
            }
            
            if (SortFields.Assigned() && SortFields.Any())
            {
                queryString.Append("&sort=");
                foreach (var sortField in SortFields)
                {
                    // Ascending entries get an empty direction, e.g. {name: Asc, date: Desc} gives
                    // "&sort=name ,date desc" after the trailing comma is removed.
                    queryString.Append(sortField.Key).Append(" ").Append(GetQuerySortType(sortField.Value)).Append(",");
                }

                // This drops the comma left after the last sort entry.
                queryString.Remove(queryString.Length - 1, 1);
            }
            
            if (ExpandChildFilters.Assigned() && ExpandChildFilters.Any())
            {
                queryString.Append("&expand=");
                foreach (var childFilter in ExpandChildFilters)
                {
                    queryString.Append(childFilter).Append(",");
                }

                // This drops the comma left after the last expand entry.
                queryString.Remove(queryString.Length - 1, 1);
            }

            if (QueryClauses.Assigned() && QueryClauses.Any())
            {
                queryString.Append("&q=");
                foreach (var clause in QueryClauses)
                {
                    // Each clause is written as left, operator, right and logical operand,
                    // separated by spaces and followed by one more space.
                    queryString.Append(clause.LeftStatement).Append(" ").Append(clause.ExpressionOperand)
                        .Append(" ").Append(clause.RightStatement)
                        .Append(" ").Append(clause.LogicalOperand).Append(" ");
                }
                // Only the final space is removed, so the last clause's logical operand stays in
                // the text.
                queryString.Remove(queryString.Length - 1, 1);
            }
            
            if (queryString.Length > 0)
            {
                // Every segment starts with '&', so the first character is always '&' here; e.g.
                // "&offset=20&limit=10" becomes "?offset=20&limit=10".
                queryString[0] = '?';
            }

            // With no options set, the result is just the authority plus the absolute path.
            queryString.Insert(0, $"{AuthorityPath}{AbsolutePath}");
            return queryString.ToString();
        }

        private SortOrderType GetOppositeSortType(SortOrderType sortType)
        {
            return sortType == SortOrderType.Desc ? SortOrderType.Asc : SortOrderType.Desc;
        }
        private string GetQuerySortType(SortOrderType sortType)
        {
            // Only descending order is written out; ascending yields an empty string.
            if (sortType == SortOrderType.Desc)
            {
                return "desc";
            }

            return string.Empty;
        }

        public QueryParameter GetClone()
        {
            // This is a shallow copy: SortFields, the filter lists, QueryClauses and
            // ValidationErrors are the same instances, so changing them on the clone also changes
            // the original.
            var dto = new QueryParameter()
            {
                SortFields = SortFields,
                Limit = Limit,
                Offset = Offset,
                ExpandLevel = ExpandLevel,
                ExpandChildFilters = ExpandChildFilters,
                FilterFields = FilterFields,
                First = First,
                Last = Last,
                Count = Count,
                WithCount = WithCount,
                Language = Language,
                AuthorityPath = AuthorityPath,
                AbsolutePath = AbsolutePath,
                MainPath = MainPath,
                VersionPath = VersionPath,
                QueryClauses = QueryClauses,
                _isSortFieldsProcessed = _isSortFieldsProcessed,
                ValidationErrors = ValidationErrors,
            };
            return dto;
        }

        public bool HasError()
        {
            // Any entry in ValidationErrors counts as an error.
            return ValidationErrors.Assigned() && ValidationErrors.Any();
        }
    }
}
