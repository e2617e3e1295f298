/*
 * Holds the process-wide session factory and context provider set by NDALConfigurator, and wraps
 * each unit of work around the session the provider returns for the current context. Nested
 * instances share one session. Only the outermost instance, which began the transaction, commits,
 * rolls back or disposes it. Inner instances find an active transaction and leave _transaction
 * null, so their Commit, Rollback and Dispose do nothing.
 */
using System;
using Dorlevel.Framework.Persister.Database.Context;
using Dorlevel.Framework.Persister.Exceptions;
using NHibernate;

namespace Dorlevel.Framework.Persister
{
    /// <summary>
    /// A unit of work: joins the context's session and, unless a transaction is already running,
    /// begins one. Commit writes it; disposing without Commit rolls it back.
    /// </summary>
    public class NPersister : IDisposable
    {
        /// <summary>
        /// Static, replaced together with _provider by Initialize, and null until configuration has
        /// run.
        /// </summary>
        private static ISessionFactory _factory;
        private static INContextProvider _provider;

        private readonly ITransaction _transaction;
        /// <summary>
        /// Set after a commit or rollback, so neither runs twice and Dispose does not roll back
        /// work that was committed.
        /// </summary>
        private bool _done;

        public NPersister()
        {
            Session = CurrentSession;
            if (Session.Transaction == null || !Session.Transaction.IsActive)
                _transaction = Session.BeginTransaction();
        }

        public ISession Session { get; private set; }

        /// <summary>The session of the current context (see NDALConfigurator).</summary>
        public static ISession CurrentSession
        {
            get
            {
                if (_factory == null) throw new PersisterException("Data access is not configured (NDALConfigurator.Configure).");
                return _provider.GetSession(_factory);
            }
        }

        internal static void Initialize(ISessionFactory factory, INContextProvider provider)
        {
            // The previous provider is released and the previous factory disposed before they are
            // replaced, so configuring again does not leave the old factory open.
            if (_provider != null) _provider.Release();
            if (_factory != null) _factory.Dispose();
            _factory = factory;
            _provider = provider;
        }

        public void Commit()
        {
            if (_transaction == null || _done) return;
            try
            {
                _transaction.Commit();
                _done = true;
            }
            catch (HibernateException ex)
            {
                // Only HibernateException is wrapped; the transaction stays unfinished, so Dispose
                // later rolls it back.
                throw new PersisterException("The changes could not be saved: " + ex.Message, ex);
            }
        }

        public void Rollback()
        {
            if (_transaction == null || _done) return;
            _transaction.Rollback();
            _done = true;
            // Clearing drops the entities the session holds, whose in-memory state no longer
            // matches the database after a rollback.
            Session.Clear();
        }

        public void Dispose()
        {
            if (_transaction == null) return;
            // A transaction that is no longer active, for example one committed or rolled back
            // directly on the session, is only disposed.
            if (!_done && _transaction.IsActive) Rollback();
            _transaction.Dispose();
        }
    }
}
