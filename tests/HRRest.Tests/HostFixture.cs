/*
 * Builds the Web API configuration once per test run on a fresh SQLite file in the temp folder.
 * Every fixture instance then gets its own dependency scope from that configuration's resolver. A
 * lock on the static field means only the first fixture configures the database and registers
 * routes. Dispose ends only the instance's scope, never the shared configuration.
 */
using System;
using System.IO;
using System.Web.Http;
using System.Web.Http.Dependencies;
using HR.Rest.WebApi;
using Xunit;

// One SQLite database for the run: its writers must not overlap.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HRRest.Tests
{
    /// <summary>The host's configuration and container, on an empty database of its own.</summary>
    public class HostFixture : IDisposable
    {
        private static readonly object Sync = new object();
        private static HttpConfiguration _configuration;
        private readonly IDependencyScope _scope;

        public HostFixture()
        {
            lock (Sync)
            {
                if (_configuration == null)
                {
                    // Enlist=false keeps connections out of ambient transactions.
                    Startup.ConfigureDatabase("Data Source=" + Path.Combine(Path.GetTempPath(), "hrrest-tests-" + Path.GetRandomFileName() + ".db") + ";Enlist=false");
                    var configuration = new HttpConfiguration();
                    WebApiConfig.Register(configuration);
                    // EnsureInitialized completes the setup before any controller is resolved
                    // outside a request pipeline.
                    configuration.EnsureInitialized();
                    _configuration = configuration;
                }
            }
            _scope = _configuration.DependencyResolver.BeginScope();
        }

        public HttpConfiguration Configuration => _configuration;

        /// <summary>
        /// The scope's result is cast directly, so a type the container cannot supply fails at the
        /// call.
        /// </summary>
        public T Resolve<T>() => (T)_scope.GetService(typeof(T));

        public void Dispose() => _scope.Dispose();
    }
}
