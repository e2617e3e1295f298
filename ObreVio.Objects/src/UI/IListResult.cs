using System.Collections.Generic;

namespace ObreVio.Objects.UI
{
    /// <summary>
    /// Holds a plain list of items with no paging data.
    /// </summary>
    public interface IListResult<T>
    {
        /// <summary>
        /// List of items.
        /// </summary>
        IList<T> Items { get; set; }
    }
}
