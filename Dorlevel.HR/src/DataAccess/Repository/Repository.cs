/*
 * Runs each read against a new framework persister and its NHibernate session, then clears that
 * session. As a result, every call stands alone and returns objects the session no longer tracks.
 * Get, GetAll and GetById use LINQ or the session's id lookup. GetPageOf builds a criteria query
 * from the filter, counts its rows on a clone and fetches one window of rows into a Page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.DTO.General;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;

namespace Dorlevel.HR.DataAccess.Repository
{
    /// <summary>
    /// Reads one mapped entity type through the framework persister (a session of the thread).
    /// </summary>
    public class Repository<T> where T : class
    {
        public T Get(System.Linq.Expressions.Expression<Func<T, bool>> predicate)
        {
            // FirstOrDefault returns null when nothing matches; with no ordering, the database
            // decides which of several matches comes back.
            return Run(s => s.Query<T>().Where(predicate).FirstOrDefault());
        }

        public IList<T> GetAll(System.Linq.Expressions.Expression<Func<T, bool>> predicate)
        {
            return Run(s => s.Query<T>().Where(predicate).ToList());
        }

        public T GetById(object id)
        {
            // ISession.Get returns null when no row has this id.
            return Run(s => s.Get<T>(id));
        }

        /// <summary>The entities that match the filter's criteria, one page of them (PageNo is the row offset).</summary>
        public ObreVio.Objects.UI.IPagedResult<T> GetPageOf(FilterDTO filter)
        {
            return Run(s =>
            {
                var query = s.CreateCriteria<T>();
                // filter must not be null. A null criterion from the translator means no
                // restriction is added.
                var where = CriteriaTranslator.ToCriterion(typeof(T), filter.Criteria);
                if (where != null) query.Add(where);
                // The count runs on a clone so the row-count projection leaves the item query
                // unchanged; the total covers every match, not just this page.
                var total = Convert.ToInt32(((ICriteria)query.Clone()).SetProjection(Projections.RowCount()).UniqueResult());
                // Negative values are raised to 0. PageNo is the row offset, so PageNo 20 with
                // PageSize 10 fetches matching rows 21 to 30.
                var items = query.SetFirstResult(Math.Max(filter.PageNo, 0)).SetMaxResults(Math.Max(filter.PageSize, 0)).List<T>();
                // The page reports the filter's original PageNo and PageSize, not the clamped
                // values.
                return (ObreVio.Objects.UI.IPagedResult<T>)new Page(total, filter.PageNo, filter.PageSize, items);
            });
        }

        private static TResult Run<TResult>(Func<ISession, TResult> work)
        {
            using (var persister = new NPersister())
            {
                try
                {
                    return work(persister.Session);
                }
                finally
                {
                    // Clear runs even when work throws and evicts everything the session loaded,
                    // so returned entities are detached and later changes to them go untracked.
                    persister.Session.Clear();
                }
            }
        }

        private class Page : ObreVio.Objects.UI.IPagedResult<T>
        {
            public Page(int totalCount, int pageNo, int pageSize, IList<T> items)
            {
                TotalCount = totalCount;
                PageNo = pageNo;
                PageSize = pageSize;
                Items = items;
            }

            public IList<T> Items { get; set; }
            public int TotalCount { get; set; }
            public int PageNo { get; set; }
            public int PageSize { get; set; }
        }
    }
}
