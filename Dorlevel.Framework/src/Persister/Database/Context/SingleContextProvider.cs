using NHibernate;

namespace Dorlevel.Framework.Persister.Database.Context
{
    /// <summary>Hands out the NHibernate session that a persister works in.</summary>
    public interface INContextProvider
    {
        ISession GetSession(ISessionFactory factory);
        void Release();
    }

    /// <summary>One session for the whole application (services with a single worker).</summary>
    public class SingleContextProvider : INContextProvider
    {
        private readonly object _sync = new object();
        private ISession _session;

        public ISession GetSession(ISessionFactory factory)
        {
            lock (_sync)
            {
                if (_session == null || !_session.IsOpen) _session = factory.OpenSession();
                return _session;
            }
        }

        public void Release()
        {
            lock (_sync)
            {
                if (_session != null) _session.Dispose();
                _session = null;
            }
        }
    }
}
