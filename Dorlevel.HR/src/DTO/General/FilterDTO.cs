using System.Collections.Generic;
using Dorlevel.Framework.Core.DataAccess.Criteria;

namespace Dorlevel.HR.DTO.General
{
    /// <summary>
    /// A list request as 032 parses it from the query string: criteria, the client's filter,
    /// ordering, and paging, where PageNo is the row offset and PageSize the number of rows
    /// (10000 when unset).
    /// </summary>
    public class FilterDTO : ExpandableFilterDTO
    {
        public FilterDTO()
        {
            PageSize = 10000;
        }

        public NCriteria Criteria { get; set; }
        public List<NOrder> OrderList { get; set; }
        public int PageNo { get; set; }
        public int PageSize { get; set; }
        public bool First { get; set; }
        public bool Last { get; set; }
        public bool TotalCount { get; set; }
        public bool WithCount { get; set; }
        /// <summary>The client's filter (filter=…), mapped to criteria by FilterHelper.</summary>
        public NCriteria FilterDescriptor { get; set; }
        /// <summary>The client's grouping (group=…), as deserialised by the caller.</summary>
        public object GroupDescriptor { get; set; }
    }
}
