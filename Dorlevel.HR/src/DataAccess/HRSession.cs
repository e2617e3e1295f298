using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Employee;
using NHibernate;
using ObreVio.Objects.Domain;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.DataAccess
{
    /// <summary>
    /// Units of work of the leave and approval rules over the framework persister, a page of a
    /// list built in memory, and the employees under a manager.
    /// </summary>
    public static class HRSession
    {
        /// <summary>Runs work in the thread's session (joining a running transaction); written work is committed.</summary>
        public static T Run<T>(Func<ISession, T> work, bool write = false)
        {
            var transaction = NPersister.CurrentSession.Transaction;
            var outermost = transaction == null || !transaction.IsActive;
            try
            {
                using (var persister = new NPersister())
                {
                    var result = work(persister.Session);
                    if (write)
                    {
                        persister.Session.Flush();
                        persister.Commit();
                    }
                    return result;
                }
            }
            finally
            {
                // The unit that began the transaction leaves no record attached, so the next one
                // reads fresh rows; a unit inside another's leaves that one's records alone.
                if (outermost) NPersister.CurrentSession.Clear();
            }
        }

        public static void Write(Action<ISession> work)
        {
            Run(s => { work(s); return 0; }, true);
        }

        /// <summary>
        /// The page of items that the request asks for: its criteria and the client's filter, its
        /// order (else the default order), PageNo as the row offset, first and last.
        /// </summary>
        public static IPagedResult<T> Page<T>(IEnumerable<T> items, FilterDTO filter, params NOrder[] defaultOrder) where T : IHRDTO
        {
            filter = filter ?? new FilterDTO();
            var criteria = filter.Criteria & filter.FilterDescriptor;
            var list = (criteria == null ? items : criteria.Apply(items)).ToList();
            var orders = filter.OrderList != null && filter.OrderList.Count > 0 ? filter.OrderList : defaultOrder.ToList();
            var sorted = NOrder.Sort(list, orders).ToList();
            int offset = filter.PageNo, size = filter.PageSize;
            if (filter.First) { offset = 0; size = 1; }
            else if (filter.Last) { offset = Math.Max(sorted.Count - 1, 0); size = 1; }
            var page = sorted.Skip(Math.Max(offset, 0)).Take(Math.Max(size, 0)).ToList();
            return new PagedResultDto<T>(sorted.Count, offset, size, page);
        }

        /// <summary>
        /// The employees under a manager with their level (1 = reporting to the manager); maxLevel
        /// 0 or less follows every level. Passive employees only when asked for.
        /// </summary>
        public static Dictionary<int, int> Subordinates(ISession s, int managerId, int maxLevel, bool withPassive = true)
        {
            var all = s.QueryOver<EmployeeAllEntity>().List();
            var result = new Dictionary<int, int>();
            var current = new List<int> { managerId };
            for (var level = 1; current.Count > 0 && (maxLevel <= 0 || level <= maxLevel); level++)
            {
                var next = all.Where(e => e.SupervisorId.HasValue && current.Contains(e.SupervisorId.Value) && e.EmployeeId != managerId && !result.ContainsKey(e.EmployeeId)).ToList();
                foreach (var e in next)
                    if (withPassive || e.Active != YesNoEnum.No)
                        result[e.EmployeeId] = level;
                current = next.Select(e => e.EmployeeId).ToList();
            }
            return result;
        }

        public static string NameOf(ISession s, int employeeId)
        {
            var e = s.Get<EmployeeAllEntity>(employeeId);
            return e == null ? string.Empty : (e.Name + " " + e.Surname).Trim();
        }
    }
}
