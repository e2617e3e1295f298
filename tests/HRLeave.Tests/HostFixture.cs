/*
 * Sets up the API's Web API configuration once per process, against a new database file with a
 * random name in the temp folder. Each fixture instance resolves controllers and services from its
 * own dependency scope, which is disposed with the fixture. The static helpers write employees,
 * approval definitions and other records, each in a persister session that commits and then
 * clears. SignedIn signs employee 900 in once and adds the shared token to the controller's
 * request. The assembly attribute turns off parallel test runs, which the unlocked static flags in
 * the test classes rely on.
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
using Dorlevel.HR.Entity.Approval;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.User;
using HR.Rest.Core.Security.OAuth;
using HR.Rest.WebApi;
using ObreVio.Objects.Enums;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HRLeave.Tests
{
    /// <summary>
    /// The API host's configuration and container on an empty database of its own, and the
    /// records the jobs start from (employees and approval definitions).
    /// </summary>
    public class HostFixture : IDisposable
    {
        /// <summary>
        /// Guards the one-time setup of _configuration and the sign-in guarded by _signedIn.
        /// </summary>
        private static readonly object Sync = new object();
        private static HttpConfiguration _configuration;
        private readonly IDependencyScope _scope;

        public HostFixture()
        {
            lock (Sync)
            {
                if (_configuration == null)
                {
                    // The random file name gives every run an empty database; the connection is
                    // configured before the API registers with the configuration.
                    Startup.ConfigureDatabase("Data Source=" + Path.Combine(Path.GetTempPath(), "hrleave-tests-" + Path.GetRandomFileName() + ".db") + ";Enlist=false");
                    var configuration = new HttpConfiguration();
                    WebApiConfig.Register(configuration);
                    // Finishes setting up the configuration before it is shared with every fixture
                    // instance.
                    configuration.EnsureInitialized();
                    _configuration = configuration;
                }
            }
            // One scope per fixture instance; everything from Resolve and Controller comes from it
            // and is released in Dispose.
            _scope = _configuration.DependencyResolver.BeginScope();
        }

        public T Resolve<T>() => (T)_scope.GetService(typeof(T));

        /// <summary>A controller of the container with the request it answers.</summary>
        public T Controller<T>(string path) where T : ApiController
        {
            var controller = Resolve<T>();
            var request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:9000/api/v1/" + path);
            controller.Request = request;
            controller.RequestContext = new HttpRequestContext { Configuration = _configuration, Url = new UrlHelper(request) };
            return controller;
        }

        /// <summary>
        /// A controller whose request carries the bearer token of employee 900, signed in as admin
        /// through the SSO stand-in (behind the licence check).
        /// </summary>
        public T SignedIn<T>(string path) where T : ApiController
        {
            lock (Sync)
            {
                // Checked under the lock so that only the first call saves employee 900, logs in
                // and registers the token. Because the flag is set last, a failed login leaves it
                // false.
                if (!_signedIn)
                {
                    HRRest.Tests.SsoStandIn.Ensure();
                    Employee(900, "Signed", null);
                    Save(new HRUserBaseEntity { UserId = 90, SsoUserId = 1, Company = "1RCNIK", EmployeeId = 900, UserName = "admin", IsAdmin = Dorlevel.Framework.Entity.Common.YesNoEnum.No });
                    var login = new LoginInfo { UserName = "admin", Password = "admin", CompanyId = 1 };
                    var auth = OAuthCache.Instance.LogIn(login);
                    if (!auth.IsSuccessful) throw new InvalidOperationException(auth.ErrorDesc);
                    // The token is valid for one hour from the first SignedIn call, and every
                    // signed-in controller sends this same token.
                    OAuthCache.Instance.UpdateAuthInfo(login, Token, DateTime.Now, DateTime.Now.AddHours(1));
                    _signedIn = true;
                }
            }
            var controller = Controller<T>(path);
            // The header is added to the request that Controller has just attached to the
            // controller.
            controller.Request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token);
            return controller;
        }

        private const string Token = "hrleave-tests";
        private static bool _signedIn;

        public static void Employee(int id, string name, int? supervisorId)
        {
            // The surname is always "Test", so names read like "Lead Test" in the approval lists.
            Save(new EmployeeAllEntity { EmployeeId = id, EmployeeNo = "E" + id, Name = name, Surname = "Test", SupervisorId = supervisorId, Active = Dorlevel.HR.Entity.YesNoEnum.Yes });
        }

        /// <summary>An approval definition of the process valid from today with steps by role.</summary>
        public static void ApprovalDefinition(int id, ApprovalProcessTypeEnum type, params ApprovalRoleEnum[] roles)
        {
            // The definition takes effect today, so requests filed during the run fall under it.
            Save(new ApprovalDefEntity { Id = id, ProcessTypeId = type, BeginDate = DateTime.Today });
            // Step ids are id * 10 + i and OrderNo counts from 1. For example, definition 30 with
            // Supervisor and UpperSupervisor gets step 300 (order 1) and step 301 (order 2).
            for (var i = 0; i < roles.Length; i++)
                Save(new ApprovalDefStepEntity { Id = id * 10 + i, ApprovalDefId = id, OrderNo = (short)(i + 1), RoleId = roles[i], ApprovalTypeId = ApprovalTypeEnum.All });
        }

        public static void Save(object record)
        {
            using (var persister = new NPersister())
            {
                persister.Session.Save(record);
                persister.Commit();
                // Empties the session cache after the commit, so later reads go to the database.
                persister.Session.Clear();
            }
        }

        public static void Update<T>(object id, Action<T> change)
        {
            using (var persister = new NPersister())
            {
                // Loads the record by id in a new session, applies the change, then updates and
                // commits.
                var record = persister.Session.Get<T>(id);
                change(record);
                persister.Session.Update(record);
                persister.Commit();
                persister.Session.Clear();
            }
        }

        public void Dispose() => _scope.Dispose();
    }
}
