using System;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.DataAccess.Repository
{
    public class Repository<T>
    {
        public T Get(System.Linq.Expressions.Expression<Func<T, bool>> predicate) { throw new System.NotImplementedException(); }
        public T GetById(object id) { throw new System.NotImplementedException(); }
        public ObreVio.Objects.UI.IPagedResult<T> GetPageOf(FilterDTO p0) { throw new System.NotImplementedException(); }
    }
}
