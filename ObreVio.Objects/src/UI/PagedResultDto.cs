/*
 * Adds paging numbers to a list result: total count, page number and page size. The full
 * constructor sets all three and passes the items to the base.
 */
using System;
using System.Collections.Generic;
using ObreVio.Objects.Domain;

namespace ObreVio.Objects.UI
{
    [Serializable]
    public class PagedResultDto<TDto> : ListResultDto<TDto>, IPagedResult<TDto> where TDto : IHRDTO
    {
        public int TotalCount { get; set; }
	    public int PageNo { get; set; }
	    public int PageSize { get; set; }
        public PagedResultDto()
        {
        }

        public PagedResultDto(int totalCount, int pageNo, int pageSize, IList<TDto> items)
            : base(items)
        {
            // The values are stored as given; nothing ties TotalCount to Items.Count or checks the
            // page numbers.
            TotalCount = totalCount;
	        PageNo = pageNo;
	        PageSize = pageSize;
        }
    }
}
