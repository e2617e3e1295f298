/*
 * Sort direction; RSLinqOrderBy uses the Descending methods only for Desc.
 */
namespace HR.Rest.Core.Models.Common
{
    public enum SortOrderType
    {
        Asc,
        Desc
    }
}
