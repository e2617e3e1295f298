using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DataAccess.Mappings;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using NHibernate;
using NHibernate.Criterion;
using ObreVio.Objects.Domain;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.Business
{
    /// <summary>
    /// The uniform operations of a stored resource over the framework persister: a paged list
    /// with the request's criteria, filter, ordering and paging; read, insert, insert or update,
    /// partial update, delete and existence by key. Records are validated with the validator that
    /// 009 holds for their type (if any) before they are written.
    /// </summary>
    public abstract class BaseBusiness<TDto, TKey> : IBaseBusiness<TDto, TKey> where TDto : class, IHRDTO, new()
    {
        private readonly PropertyInfo[] _keys;

        /// <param name="keyProperties">The key's properties of the record; Code when none is named.</param>
        protected BaseBusiness(params string[] keyProperties)
        {
            if (keyProperties.Length == 0)
                keyProperties = new[] { "Code" };
            _keys = keyProperties.Select(k => CriteriaTranslator.FindProperty(typeof(TDto), k)).ToArray();
        }

        public virtual TDto GetById(TKey id, ExpandableFilterDTO filter = null)
        {
            return Run(s => s.Get<TDto>(ToId(id)));
        }

        public virtual IPagedResult<TDto> GetPageOf(FilterDTO filter)
        {
            return GetPageOf(filter, null);
        }

        /// <summary>The list of GetPageOf, narrowed by a further restriction of the business class.</summary>
        protected IPagedResult<TDto> GetPageOf(FilterDTO filter, ICriterion restriction)
        {
            filter = filter ?? new FilterDTO();
            return Run(s =>
            {
                var query = s.CreateCriteria<TDto>();
                var where = CriteriaTranslator.ToCriterion(typeof(TDto), filter.Criteria & filter.FilterDescriptor);
                if (where != null) query.Add(where);
                if (restriction != null) query.Add(restriction);

                var total = Convert.ToInt32(((ICriteria)query.Clone()).SetProjection(Projections.RowCount()).UniqueResult());
                var orders = filter.OrderList != null && filter.OrderList.Count > 0
                    ? filter.OrderList
                    : _keys.Select(k => new NOrder(k.Name, NOrderDir.Asc)).ToList();
                foreach (var o in orders)
                {
                    var name = CriteriaTranslator.FindProperty(typeof(TDto), o.MemberName).Name;
                    query.AddOrder(o.SortDir == NOrderDir.Desc || o.SortDir == NOrderDir.Descending ? Order.Desc(name) : Order.Asc(name));
                }

                // PageNo is the row offset (see 032's links); first and last ask for one row.
                int offset = filter.PageNo, size = filter.PageSize;
                if (filter.First) { offset = 0; size = 1; }
                else if (filter.Last) { offset = Math.Max(total - 1, 0); size = 1; }
                var items = query.SetFirstResult(Math.Max(offset, 0)).SetMaxResults(Math.Max(size, 0)).List<TDto>();
                return (IPagedResult<TDto>)new PagedResultDto<TDto>(total, offset, size, items);
            });
        }

        public virtual TKey CreateAndGetId(TDto dto)
        {
            Validate(dto);
            return Run(s =>
            {
                AssignKey(s, dto);
                Insert(s, dto);
                return KeyOf(dto);
            }, true);
        }

        public virtual TKey CreateOrUpdateAndGetId(TDto dto)
        {
            Validate(dto);
            return Run(s =>
            {
                AssignKey(s, dto);
                var current = s.Get<TDto>(ToId(KeyOf(dto)));
                if (current == null)
                {
                    Insert(s, dto);
                }
                else
                {
                    foreach (var p in HRClassMapping<TDto>.StoredProperties(typeof(TDto)))
                        p.SetValue(current, p.GetValue(dto));
                    s.Update(current);
                }
                return KeyOf(dto);
            }, true);
        }

        /// <summary>Copies the fields the body carries (not null, not a value type's default) onto the stored record.</summary>
        public virtual void PartialUpdate(TKey id, TDto dto)
        {
            Run(s =>
            {
                var current = s.Get<TDto>(ToId(id));
                if (current == null)
                    throw new KeyNotFoundException(typeof(TDto).Name + " " + id + " does not exist");
                foreach (var p in HRClassMapping<TDto>.StoredProperties(typeof(TDto)).Where(p => !_keys.Contains(p, PropertyComparer.Instance)))
                {
                    var value = p.GetValue(dto);
                    if (value == null || (p.PropertyType.IsValueType && Nullable.GetUnderlyingType(p.PropertyType) == null && value.Equals(Activator.CreateInstance(p.PropertyType))))
                        continue;
                    p.SetValue(current, value);
                }
                Validate(current);
                s.Update(current);
                return 0;
            }, true);
        }

        public virtual void DeleteById(TKey id)
        {
            Run(s =>
            {
                var current = s.Get<TDto>(ToId(id));
                if (current != null) s.Delete(current);
                return 0;
            }, true);
        }

        public virtual bool IsExists(TKey id)
        {
            return GetById(id) != null;
        }

        /// <summary>The records that match the criteria, ordered by key.</summary>
        protected IList<TDto> Find(ICriterion restriction)
        {
            return Run(s =>
            {
                var query = s.CreateCriteria<TDto>();
                if (restriction != null) query.Add(restriction);
                foreach (var k in _keys) query.AddOrder(Order.Asc(k.Name));
                return query.List<TDto>();
            });
        }

        protected virtual void Validate(TDto dto)
        {
            HRValidation.Validate(dto);
        }

        /// <summary>Runs one unit of work in the current session; the session is cleared after it, so no
        /// record stays attached between calls.</summary>
        protected static T Run<T>(Func<ISession, T> work, bool write = false)
        {
            using (var persister = new NPersister())
            {
                try
                {
                    var result = work(persister.Session);
                    if (write) persister.Commit();
                    return result;
                }
                finally
                {
                    persister.Session.Clear();
                }
            }
        }

        // A composite key is embedded in the record, so the record is its own identifier.
        private void Insert(ISession s, TDto dto)
        {
            if (_keys.Length > 1)
                s.Save(dto, dto);
            else
                s.Save(dto);
        }

        /// <summary>A numeric single key left empty gets the next free value.</summary>
        private void AssignKey(ISession s, TDto dto)
        {
            if (_keys.Length != 1)
                return;
            var key = _keys[0];
            var type = Nullable.GetUnderlyingType(key.PropertyType) ?? key.PropertyType;
            if (!(type == typeof(int) || type == typeof(long) || type == typeof(short)))
                return;
            var current = key.GetValue(dto);
            if (current != null && Convert.ToInt64(current) != 0)
                return;
            var max = s.CreateCriteria<TDto>().SetProjection(Projections.Max(key.Name)).UniqueResult();
            key.SetValue(dto, CriteriaTranslator.Convert((max == null ? 0 : Convert.ToInt64(max)) + 1, key.PropertyType));
        }

        private object ToId(TKey id)
        {
            if (_keys.Length == 1)
                return CriteriaTranslator.Convert(id, _keys[0].PropertyType);
            // A composite key is looked up through a record holding the key values.
            var probe = new TDto();
            foreach (var k in _keys)
                k.SetValue(probe, typeof(TKey).GetProperty(k.Name).GetValue(id));
            return probe;
        }

        private TKey KeyOf(TDto dto)
        {
            if (_keys.Length == 1)
                return (TKey)CriteriaTranslator.Convert(_keys[0].GetValue(dto), typeof(TKey));
            var key = Activator.CreateInstance<TKey>();
            foreach (var k in _keys)
                typeof(TKey).GetProperty(k.Name).SetValue(key, k.GetValue(dto));
            return key;
        }

        private class PropertyComparer : IEqualityComparer<PropertyInfo>
        {
            public static readonly PropertyComparer Instance = new PropertyComparer();
            public bool Equals(PropertyInfo x, PropertyInfo y) { return x.Name == y.Name; }
            public int GetHashCode(PropertyInfo p) { return p.Name.GetHashCode(); }
        }
    }
}
