namespace ObreVio.Objects.UI
{
    /// <summary>
    /// Items is expected to hold one page, while TotalCount counts all matches, e.g. 95 matches
    /// with PageSize 10 give 10 pages.
    /// </summary>
    public interface IPagedResult<T> : IListResult<T>
    {
        /// <summary>
        /// Total count of Items.
        /// </summary>
        int TotalCount { get; set; }

        /// <summary>
        /// Page no.
        /// </summary>
        int PageNo { get; set; }

        /// <summary>
        /// Page Size.
        /// </summary>
        int PageSize { get; set; }
    }
}
