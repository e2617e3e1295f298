/*
 * Gives each thread its own NHibernate session for a given factory, reopening it when it is closed
 * or bound to another factory. Every session it opens is recorded so Release can dispose them all
 * at once.
 */
using System;
using System.Collections.Generic;
using Dorlevel.Framework.Persister.Database.Context;
using NHibernate;

namespace Dorlevel.HR.DataAccess
{
    /// <summary>
    /// One NHibernate session per thread, so concurrent API requests never share a session.
    /// </summary>
    public class ThreadSessionProvider : INContextProvider
    {
        /// <summary>
        /// ThreadStatic gives each thread its own copy of this static field, shared by all provider
        /// instances on that thread.
        /// </summary>
        [ThreadStatic]
        private static ISession _session;

        private readonly List<ISession> _all = new List<ISession>();

        public ISession GetSession(ISessionFactory factory)
        {
            if (_session == null || !_session.IsOpen || _session.SessionFactory != factory)
            {
                _session = factory.OpenSession();
                // The lock is needed because many threads add to the shared list; a replaced
                // session stays listed until Release.
                lock (_all) _all.Add(_session);
            }
            return _session;
        }

        public void Release()
        {
            lock (_all)
            {
                // Disposes the open sessions of every thread. A thread still holding a disposed
                // session gets a new one on its next call, because IsOpen is then false.
                foreach (var s in _all)
                    if (s.IsOpen) s.Dispose();
                _all.Clear();
            }
        }
    }
}
