using Dorlevel.HR.DTO.General;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.Business.Interfaces
{
    /// <summary>
    /// The uniform operations of a resource: paged list with criteria, paging and sorting, get by
    /// key, insert, insert or update, partial update, delete and existence.
    /// </summary>
    public interface IBaseBusiness<TDto, TKey>
    {
        TDto GetById(TKey id, ExpandableFilterDTO filter = null);
        IPagedResult<TDto> GetPageOf(FilterDTO filter);
        TKey CreateAndGetId(TDto dto);
        TKey CreateOrUpdateAndGetId(TDto dto);
        void PartialUpdate(TKey id, TDto dto);
        void DeleteById(TKey id);
        bool IsExists(TKey id);
    }
}
