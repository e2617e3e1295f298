/*
 * Renders the HR web application's left menu inside a separate ASP.NET application domain and
 * checks the HTML for different rights, admin flags and workflow settings. MenuFixture starts an
 * SSO service host and a workflow server, writes a site folder with a Web.config, copies the test
 * assemblies into its bin and creates MenuRenderer inside the hosted domain. MenuRenderer is a
 * MarshalByRefObject, so every call from MenuTests crosses into that domain and sets the static
 * configuration there before rendering. Start runs the application start once per domain, and
 * Context builds an HttpContext with an in-process session that Render fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.HR.DTO.LFlow;
using Dorlevel.HR.Lib;
using Dorlevel.HR.SharedViews;
using Dorlevel.HR.Web;
using Dorlevel.HR.Web.Configuration;
using Dorlevel.HR.Web.Controllers;
using Dorlevel.HR.Web.Extensions;
using Dorlevel.Services.SsoService;
using LFlowServer;
using Telerik.Web.Mvc.UI;
using Xunit;

namespace UIBoilerplate.Tests
{
    /// <summary>
    /// The SSO stand-in (it refuses every licence) and the workflow server stand-in on free local ports, and an
    /// ASP.NET application domain whose Web.config points the licence checks and the session start at them; the
    /// menu is rendered in that domain.
    /// </summary>
    public class MenuFixture : IDisposable
    {
        readonly ServiceHost _sso;
        readonly LFlowServerStandIn _lflow = new LFlowServerStandIn();

        public MenuFixture()
        {
            // Port 0 makes the system pick a free loopback port, and the listener is stopped at
            // once so the SSO host can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var address = "net.tcp://127.0.0.1:" + port + "/DorlevelSsoService";
            // The site folder of the last run goes now, not at the end: deleting it under the live application domain
            // made Mono's ASP.NET unload that domain while the runner exited, which now and then crashed the runtime.
            var dir = Path.Combine(Path.GetDirectoryName(typeof(MenuRenderer).Assembly.Location), "menu-site");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);

            // The SsoStore keeps users and app settings in JSON files inside the site folder that
            // was just recreated, so each run starts without them.
            _sso = new ServiceHost(new SsoServiceImpl(new SsoStore(Path.Combine(dir, "users.json"), Path.Combine(dir, "appsettings.json")), address), new Uri(address));
            _sso.AddServiceEndpoint(typeof(ISsoServiceImpl), NWcfServiceUtils.InitNetTCPBinding(), "");
            // Opened before the application domain exists, so the site's licence checks find the
            // service listening.
            _sso.Open();

            // Besides the two addresses, sets LFlowMenuPass and registers HrSessionModule under
            // system.web httpModules, the module list the request in Page passes through.
            File.WriteAllText(Path.Combine(dir, "Web.config"), "<?xml version=\"1.0\"?><configuration><appSettings><add key=\"SsoServiceAddr\" value=\""
                + address + "\" /><add key=\"LFlowServerAddr\" value=\"" + _lflow.Url + "\" /><add key=\"LFlowMenuPass\" value=\"IKWEB\" /></appSettings>"
                + "<system.web><compilation debug=\"false\" targetFramework=\"4.5\" /><httpModules><add name=\"HrSession\" type=\"Dorlevel.HR.Web.HrSessionModule, Dorlevel.HR.Web\" />"
                + "</httpModules></system.web></configuration>");
            // The hosted domain loads assemblies from the site's bin, so every .dll and .exe
            // beside the tests, MenuRenderer's own assembly included, is copied there.
            var bin = Directory.CreateDirectory(Path.Combine(dir, "bin")).FullName;
            foreach (var file in Directory.GetFiles(Path.GetDirectoryName(typeof(MenuRenderer).Assembly.Location)))
                if (file.EndsWith(".dll") || file.EndsWith(".exe")) File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            // CreateApplicationHost returns a proxy to a MenuRenderer that lives in the new
            // domain.
            Menu = (MenuRenderer)ApplicationHost.CreateApplicationHost(typeof(MenuRenderer), "/", dir);
        }

        public MenuRenderer Menu { get; }

        public void Dispose()
        {
            _sso.Close();
            _lflow.Dispose();
        }
    }

    /// <summary>Renders ~/Views/Shared/_MenuHR.cshtml through the web application's start and view engine.</summary>
    public class MenuRenderer : MarshalByRefObject
    {
        /// <summary>
        /// Static, and so kept per application domain; it makes Start run the application start
        /// once however many calls arrive.
        /// </summary>
        static bool _started;

        /// <summary>forms: "text|storageId" (an empty id for none); a null array leaves the session entry unset.</summary>
        public string Render(string rights, bool admin, bool lflow, string[] forms, bool wrongSessionType = false)
        {
            Start();
            // Set on every call because one renderer serves all the tests in turn, and a value
            // left by a previous test would otherwise change the menu.
            HRWebConfiguration.UserRights = rights;
            HRWebConfiguration.LFlow = lflow;
            LogonDetail.Current = new LogonDetail { IsAdmin = admin };

            var writer = new StringWriter();
            // Context also sets HttpContext.Current with an empty session, which is why the
            // session is read only after this call.
            var controllerContext = Context(writer);
            var session = HttpContext.Current.Session;
            // A string in place of the menu object lets a test show that the view's cast of this
            // entry throws InvalidCastException.
            if (wrongSessionType) session["_lflowmenu"] = "forms";
            else if (forms != null)
            {
                var menu = new LFlowUserMenuResultDTO();
                foreach (var form in forms)
                {
                    var parts = form.Split('|');
                    // "İzin Formu|100" gives text İzin Formu and storage id 100, and "Draft|"
                    // gives a null id; every entry must contain '|', since parts[1] is read.
                    menu.MenuList.Add(new LFlowUserMenuItemDTO { Text = parts[0], InitialStorageId = parts[1] == "" ? (int?)null : int.Parse(parts[1]) });
                }
                session["_lflowmenu"] = menu;
            }
            var view = ViewEngines.Engines.FindPartialView(controllerContext, "_MenuHR").View;
            // The view writes to the same writer the HttpContext response uses, so all output
            // collects in one string.
            view.Render(new ViewContext(controllerContext, view, new ViewDataDictionary(), new TempDataDictionary(), writer), writer);
            return writer.ToString();
        }

        /// <summary>The page of Home/Index through the whole request pipeline, whose session start asks the workflow server.</summary>
        public string Page(bool lflow)
        {
            Start();
            HRWebConfiguration.LFlow = lflow;
            var output = new StringWriter();
            // ProcessRequest runs the whole pipeline for Home/Index, HrSessionModule included, and
            // writes the response into output.
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest("Home/Index", "", output));
            return output.ToString();
        }

        static void Start()
        {
            if (!_started)
            {
                // The application start receives the web application's assembly and AsmLoader's
                // assembly.
                HrWebApplication.Start(typeof(HrWebApplication).Assembly, typeof(AsmLoader).Assembly);
                _started = true;
            }
        }

        /// <summary>The employee folder's entries (the o callback, reached behind its licence check).</summary>
        public string EmployeeFolder(string rights)
        {
            // Does not call Start and leaves the LFlow flag as it was; instead of the view engine,
            // it creates the compiled view class directly.
            HRWebConfiguration.UserRights = rights;
            LogonDetail.Current = new LogonDetail();
            var page = new ASP._Views_Shared__MenuHR_cshtml();
            var controllerContext = Context(new StringWriter());
            // InitHelpers needs a ViewContext, and the WebFormView at ~/x only fills that slot; it
            // is never rendered.
            page.ViewContext = new ViewContext(controllerContext, new WebFormView(controllerContext, "~/x"), new ViewDataDictionary(), new TempDataDictionary(), new StringWriter());
            page.InitHelpers();
            var items = new List<MenuItem>();
            // Invokes the view's private method o with a factory that appends to items, so the
            // entries o adds can be read back.
            typeof(ASP._Views_Shared__MenuHR_cshtml).GetMethod("o", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { new MenuItemFactory(items) });
            // Each entry becomes "text url visible", and entries are joined by ';'.
            return string.Join(";", items.ConvertAll(i => i.Text + " " + i.Url + " " + i.Visible));
        }

        static ControllerContext Context(StringWriter writer)
        {
            // The session container holds its items in process, with id test, a timeout of 20,
            // marked new and writable.
            var http = new HttpContext(new SimpleWorkerRequest("Home/Index", "", writer));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseUri, SessionStateMode.InProc, false));
            // Setting HttpContext.Current makes this context the one that static code in the views
            // reads.
            HttpContext.Current = http;
            var route = new RouteData();
            route.Values["controller"] = "Home";
            route.Values["action"] = "Index";
            return new ControllerContext(new HttpContextWrapper(http), route, new HomeController());
        }

        /// <summary>
        /// A null lease means the remote object never expires, so the proxy the fixture holds stays
        /// valid for the whole run and does not lapse after the default lease time.
        /// </summary>
        public override object InitializeLifetimeService() => null;
    }

    public class MenuTests : IClassFixture<MenuFixture>
    {
        readonly MenuRenderer _menu;

        public MenuTests(MenuFixture fixture)
        {
            _menu = fixture.Menu;
        }

        /// <summary>
        /// Counts non-overlapping occurrences: removing every copy shortens the text by part.Length
        /// each time, so two copies of a 5-character part shorten it by 10, giving 2.
        /// </summary>
        static int Count(string text, string part) => (text.Length - text.Replace(part, "").Length) / part.Length;

        [Fact]
        public void WithoutLicences_OnlyTheWorkFolderShows_WithTheEntriesTheUserHasRightsTo()
        {
            var menu = _menu.Render("417/2/View", false, false, null);
            Assert.Contains("<ul class=\"t-widget t-reset t-header t-menu\" id=\"hrmenu\">", menu);
            // Without admin or LFlow, only one folder appears, the work folder, with the main
            // screen and calendar links.
            Assert.Equal(1, Count(menu, "icon_folder\">"));
            Assert.Contains(">LangEmployee.WORK_LEFTMENU_TITLE<", menu);
            Assert.Contains("<a class=\"t-link\" href=\"/HRMain/Home/\">LangEmployee.WORK_MAINSCREEN</a>", menu);
            Assert.Contains("<a class=\"t-link\" href=\"/HRMain/Calendar\">LangHRCommon.WORK_CALENDAR_TITLE</a>", menu);
            Assert.DoesNotContain("WORK_MYREPORTS_TITLE", menu);
            Assert.DoesNotContain("WORK_MYCUSTOMREPORTS_TITLE", menu);
            Assert.DoesNotContain("EMPLOYEE_LEFTMENU_TITLE", menu);
            Assert.DoesNotContain("EMPLOYEE_SETTINGS_MAIN_TITLE", menu);
            // The script that binds the folder icons is emitted as well.
            Assert.Contains("$('.t-menu .icon_folder')", menu);
        }

        [Fact]
        public void Admin_SeesEveryRightsCheckedEntry_ButNoLicensedFolder()
        {
            var menu = _menu.Render("", true, false, null);
            // Admin lifts the rights checks, giving four entries, but the licensed folders stay
            // hidden.
            Assert.Equal(4, Count(menu, "icon_fileedit\">"));
            Assert.Equal(1, Count(menu, "icon_folder\">"));
        }

        [Fact]
        public void CustomForms_ComeFromTheSession_WhenLFlowIsOn_OnlyThoseWithAStorageId()
        {
            // Two forms: one with storage id 100, and Draft without an id, which the menu must
            // leave out.
            var menu = _menu.Render("", false, true, new[] { "İzin Formu|100", "Draft|" });
            Assert.Contains(">Özel Formlar<", menu);
            // The form name is URL-encoded as UTF-8 bytes, and the '&' between query values is
            // HTML-encoded as &amp;.
            Assert.Contains("href=\"/HRMain/LFlow?formName=%C4%B0zin%20Formu&amp;initialStorageId=100\">İzin Formu</a>", menu);
            Assert.DoesNotContain("Draft", menu);

            // No custom forms section appears when LFlow is off, when the session entry is unset,
            // or when the list is empty.
            Assert.DoesNotContain("Özel Formlar", _menu.Render("", false, false, new[] { "İzin Formu|100" }));
            Assert.DoesNotContain("Özel Formlar", _menu.Render("", false, true, null));
            Assert.DoesNotContain("Özel Formlar", _menu.Render("", false, true, new string[0]));
            Assert.Throws<InvalidCastException>(() => _menu.Render("", false, true, null, wrongSessionType: true));
        }

        [Fact]
        public void Page_ListsTheWorkflowServersForms_WhenLFlowIsOn()
        {
            // Here the forms come from the workflow server through the session start, not from the
            // session setup in Render.
            var page = _menu.Page(true);
            Assert.Contains("href=\"/HRMain/LFlow?formName=Leave%20request&amp;initialStorageId=100\">Leave request</a>", page);
            Assert.Contains(">Expense claim</a>", page);
            Assert.DoesNotContain("Özel Formlar", _menu.Page(false));
        }

        [Fact]
        public void EmployeeFolder_ListsEmployeesForTheEmployeeRight()
        {
            Assert.Equal("LangEmployee.EMPLOYEE_LEFTMENU_TITLE /Employee/Employee/List True", _menu.EmployeeFolder("401/1/View"));
            Assert.EndsWith(" False", _menu.EmployeeFolder("401/2/View;402/*/*"));
        }

        [Fact]
        public void HrAdd_ShowsAnEntryForTheRightAndLicence()
        {
            // Runs in the test's own application domain, not the hosted one, because
            // MenuItemFactory is used directly.
            var items = new List<MenuItem>();
            var factory = new MenuItemFactory(items);
            LogonDetail.Current = new LogonDetail();
            // Right 413 with any second part for View, and 406/1 for Update, separated by ';' and
            // a space.
            HRWebConfiguration.UserRights = "413/*/View; 406/1/Update";
            factory.HrAdd(413, 8, OperationType.View);
            factory.HrAdd(413, 10, OperationType.Add);
            factory.HrAdd(406, 1, OperationType.Update);
            factory.HrAdd(406, 1, OperationType.View);
            factory.HrAdd(413, 16, OperationType.View, false);
            LogonDetail.Current = new LogonDetail { IsAdmin = true };
            factory.HrAdd(400, 1, OperationType.Update);
            factory.HrAdd(400, 2, OperationType.View, false);
            Assert.Equal(new[] { true, false, true, false, false, true, false }, items.ConvertAll(i => i.Visible));
        }
    }
}
