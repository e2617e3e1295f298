/*
 * Gives every test class one host: the Web API configuration is built once per process on a fresh
 * temporary database, seeded with two employees and their users, and both users are signed in so
 * that requests carry a known bearer token. The static lock and null check make the first fixture
 * do the setup and later fixtures reuse it, while each fixture still opens its own dependency
 * scope. Controller<T> takes a controller from that scope and attaches a request whose
 * Authorization header is the token that SignIn registered. Save writes records straight through
 * the persister, so tests can seed data without going through the API.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using System.Web.Http.Routing;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.User;
using HR.Rest.Core.Security.OAuth;
using HR.Rest.WebApi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HRModules.Tests
{
    /// <summary>
    /// The API host's configuration and container on an empty database of its own, a manager (80)
    /// and a worker (81) under him, each signed in through OAuthCache against the SSO stand-in
    /// (behind the licence check, which refuses everything).
    /// </summary>
    public class HostFixture : IDisposable
    {
        /// <summary>
        /// Employee ids shared by all tests; the worker's SupervisorId is the manager, which is
        /// what team and supervisor logic reads.
        /// </summary>
        public const int Manager = 80, Worker = 81;
        private static readonly object Sync = new object();
        /// <summary>
        /// Static, so every fixture instance and every test class share one configuration and one
        /// database.
        /// </summary>
        private static HttpConfiguration _configuration;
        private readonly IDependencyScope _scope;

        public HostFixture()
        {
            lock (Sync)
            {
                // Only the first fixture builds and seeds; without this check a second test class
                // would seed the same keys again.
                if (_configuration == null)
                {
                    // A random file name under the temp folder gives each run an empty database.
                    Startup.ConfigureDatabase("Data Source=" + Path.Combine(Path.GetTempPath(), "hrmodules-tests-" + Path.GetRandomFileName() + ".db") + ";Enlist=false");
                    var configuration = new HttpConfiguration();
                    WebApiConfig.Register(configuration);
                    // Routes and services are finalised before any controller is resolved from
                    // this configuration.
                    configuration.EnsureInitialized();
                    _configuration = configuration;
                    Save(new EmployeeAllEntity { EmployeeId = Manager, EmployeeNo = "E080", Name = "Mert", Surname = "Yilmaz", Active = YesNoEnum.Yes, EntityId = 1 });
                    Save(new EmployeeAllEntity { EmployeeId = Worker, EmployeeNo = "E081", Name = "Ece", Surname = "Arslan", Active = YesNoEnum.Yes, SupervisorId = Manager, EntityId = 1 });
                    Save(new HRUserBaseEntity { UserId = 8, SsoUserId = 1, Company = "1RCNIK", EmployeeId = Manager, UserName = "manager", HrAdmin = 1, IsAdmin = Dorlevel.Framework.Entity.Common.YesNoEnum.No });
                    Save(new HRUserBaseEntity { UserId = 9, SsoUserId = 2, Company = "1RCNIK", EmployeeId = Worker, UserName = "worker", HrAdmin = 0, IsAdmin = Dorlevel.Framework.Entity.Common.YesNoEnum.No });
                    SsoStandIn.Ensure();
                    SignIn("manager");
                    SignIn("worker");
                }
            }
            // Each fixture gets its own scope, released in Dispose, while the configuration stays
            // shared.
            _scope = _configuration.DependencyResolver.BeginScope();
        }

        public T Resolve<T>() => (T)_scope.GetService(typeof(T));

        /// <summary>A controller of the container with the request it answers, signed in as the user.</summary>
        public T Controller<T>(string path, string user = "worker", HttpMethod method = null) where T : ApiController
        {
            var controller = Resolve<T>();
            var request = new HttpRequestMessage(method ?? HttpMethod.Get, "http://127.0.0.1:9000/api/v1/" + path);
            // The token matches the one SignIn registered, for example "token-manager" for user
            // "manager".
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", "token-" + user);
            controller.Request = request;
            // A UrlHelper over the same request lets controllers build links, for instance in
            // Created responses.
            controller.RequestContext = new HttpRequestContext { Configuration = _configuration, Url = new UrlHelper(request) };
            return controller;
        }

        private static void SignIn(string user)
        {
            // Each user's password is the same as its user name.
            var login = new LoginInfo { UserName = user, Password = user, CompanyId = 1 };
            var result = OAuthCache.Instance.LogIn(login);
            // A failed login fails the fixture itself, so every test in the class reports the SSO
            // error description.
            Assert.True(result.IsSuccessful, result.ErrorDesc);
            // Binds "token-" plus the user name to the login, valid for one hour from now.
            OAuthCache.Instance.UpdateAuthInfo(login, "token-" + user, DateTime.Now, DateTime.Now.AddHours(1));
        }

        public static T Save<T>(T record)
        {
            using (var persister = new NPersister())
            {
                persister.Session.Save(record);
                persister.Commit();
                // The session is cleared after the commit, so it holds no saved objects once the
                // persister is disposed.
                persister.Session.Clear();
            }
            return record;
        }

        public void Dispose() => _scope.Dispose();
    }
}
