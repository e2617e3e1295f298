using ObreVio.Objects.Domain;

namespace ObreVio.Objects.UI
{
    /// <summary>
    /// A list result that also knows the full count across all pages.
    /// </summary>
    public interface IPagedResult<TDto> : IListResult<TDto> where TDto : IHRDTO
    {
        /// <summary>
        ///     Total count of Items.
        /// </summary>
        int TotalCount { get; set; }
    }
}
