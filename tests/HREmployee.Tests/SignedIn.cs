/*
 * Hands out controllers from a HostFixture whose request carries the bearer token of one of two
 * seeded employees, and reads the change mail that self-service writes to a pickup folder.
 * Controller always calls Ensure first. Ensure runs its setup once per process under a lock: it
 * calls SsoStandIn.Ensure, saves a user and an employee record for each of the two employees, and
 * logs each user in through OAuthCache. It then registers the token Token plus the employee id for
 * one hour, and adds the mail settings to the loaded configuration.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.User;
using HR.Rest.Core.Security.OAuth;
using HRRest.Tests;

namespace HREmployee.Tests
{
    /// <summary>
    /// The signed-in employees of the tests (admin, and deniz as the other employee, through the SSO
    /// stand-in, behind the licence check), and controllers from the host's container that carry
    /// the bearer token of one of them.
    /// </summary>
    public static class SignedIn
    {
        public const int EmployeeId = 500;
        public const int OtherEmployeeId = 530;
        /// <summary>
        /// Tokens are built as this prefix followed by the employee id, e.g. "hremployee-tests530"
        /// for OtherEmployeeId. Ensure registers and Controller sends the same form.
        /// </summary>
        private const string Token = "hremployee-tests";
        private static readonly object Sync = new object();
        /// <summary>
        /// Read and set only inside the lock on Sync. It is set only after every step has
        /// succeeded, so a throw leaves it false and the next call retries from the start.
        /// </summary>
        private static bool _done;

        /// <summary>The folder the mail sender writes into (setting MailPickupDirectory).</summary>
        public static readonly string MailFolder = Path.Combine(Path.GetTempPath(), "hremployee-mail-" + Path.GetRandomFileName());

        /// <summary>
        /// Only EmployeeId and OtherEmployeeId get tokens registered in Ensure; any other
        /// employeeId yields a bearer value Ensure never registered.
        /// </summary>
        public static T Controller<T>(HostFixture host, string path, int employeeId = EmployeeId) where T : ApiController
        {
            Ensure();
            var controller = host.Resolve<T>();
            var request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:9000/api/v1/" + path);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token + employeeId);
            controller.Request = request;
            // The UrlHelper is built from the same request, so any links the controller makes are
            // based on this URI.
            controller.RequestContext = new HttpRequestContext { Configuration = host.Configuration, Url = new UrlHelper(request) };
            return controller;
        }

        /// <summary>The change mail that self-service sends for the signed-in employee (the file it adds to the mail folder).</summary>
        public static string ChangeMail(HostFixture host, int employeeId)
        {
            var controller = Controller<HR.Rest.WebApi.Controllers.v1.B2E.B2EPersonalInformationController>(host, "b2epersonalinformation/send-change-mail", employeeId);
            // Snapshots the files already present, so the new mail is found by difference. Before
            // the first mail the folder may not exist yet.
            var before = Directory.Exists(MailFolder) ? Directory.GetFiles(MailFolder) : new string[0];
            controller.SendChangeMail();
            // Single fails unless exactly one new file appeared during SendChangeMail.
            return File.ReadAllText(Directory.GetFiles(MailFolder).Except(before).Single());
        }

        private static void Ensure()
        {
            lock (Sync)
            {
                if (_done) return;
                SsoStandIn.Ensure();
                using (var persister = new NPersister())
                {
                    var s = persister.Session;
                    // SaveOrUpdate lets a retried Ensure write over records a failed earlier
                    // attempt already saved. IsAdmin takes the framework's YesNoEnum, while the
                    // employee records use the imported entity YesNoEnum.
                    s.SaveOrUpdate(new HRUserBaseEntity { UserId = 50, SsoUserId = 1, Company = "1RCNIK", EmployeeId = EmployeeId, UserName = "admin", IsAdmin = Dorlevel.Framework.Entity.Common.YesNoEnum.No });
                    s.SaveOrUpdate(new EmployeeAllEntity { EmployeeId = EmployeeId, EmployeeNo = "E500", Name = "Selin", Surname = "Acar", Active = YesNoEnum.Yes, EntityId = 1 });
                    s.SaveOrUpdate(new HRUserBaseEntity { UserId = 53, SsoUserId = 2, Company = "1RCNIK", EmployeeId = OtherEmployeeId, UserName = "deniz", IsAdmin = Dorlevel.Framework.Entity.Common.YesNoEnum.No });
                    s.SaveOrUpdate(new EmployeeAllEntity { EmployeeId = OtherEmployeeId, EmployeeNo = "E530", Name = "Umut", Surname = "Ekin", Active = YesNoEnum.Yes, EntityId = 1 });
                    persister.Commit();
                    // Empties this session's cache of the records just committed.
                    s.Clear();
                }
                foreach (var user in new[] { Tuple.Create("admin", EmployeeId), Tuple.Create("deniz", OtherEmployeeId) })
                {
                    // The password equals the user name for both users, with company 1.
                    var login = new LoginInfo { UserName = user.Item1, Password = user.Item1, CompanyId = 1 };
                    var auth = OAuthCache.Instance.LogIn(login);
                    // Stops setup with the login's own error text, so no token is registered for a
                    // failed login.
                    if (!auth.IsSuccessful) throw new InvalidOperationException(auth.ErrorDesc);
                    // The token is valid from now for one hour, counted from the first Ensure in
                    // the process.
                    OAuthCache.Instance.UpdateAuthInfo(login, Token + user.Item2, DateTime.Now, DateTime.Now.AddHours(1));
                }

                // The runner's configuration is not the API's: the mail settings go into the loaded one.
                var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                // Reads the non-public Configuration of the configuration system that the
                // reflection above reached, so the added settings land in the configuration the
                // process has already loaded.
                var configuration = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
                configuration.AppSettings.Settings.Add("MailPickupDirectory", MailFolder);
                configuration.AppSettings.Settings.Add("HRMailAddress", "hr@example.test");
                _done = true;
            }
        }
    }
}
