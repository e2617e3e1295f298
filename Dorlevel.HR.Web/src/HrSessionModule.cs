using System.Configuration;
using System.Web;
using System.Web.SessionState;
using Dorlevel.HR.DTO.LFlow;
using Dorlevel.HR.RestAdapter.LFLow;
using Dorlevel.HR.Web.Configuration;

namespace Dorlevel.HR.Web
{
    /// <summary>
    /// The start of a user's session (registered under system.web/httpModules): with the LFlow switch on, the
    /// custom forms of the workflow server at the setting "LFlowServerAddr" go into the session ("_lflowmenu"),
    /// where 010's menu reads them.
    /// </summary>
    public class HrSessionModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            // The request whose session is new: under Mono the application's Modules are not yet filled
            // during Init, so the session module's Start event can't be hooked here.
            application.PostAcquireRequestState += (sender, e) =>
            {
                var session = HttpContext.Current.Session;
                if (session != null && session.IsNewSession)
                    SessionStart(session);
            };
        }

        /// <summary>
        /// Registers the application's security info with the server, signs in, reads the form menu
        /// (route segment from the setting "LFlowMenuPass") and signs out; a server that gives no token leaves no menu.
        /// </summary>
        public static void SessionStart(HttpSessionState session)
        {
            if (!HRWebConfiguration.LFlow)
                return;

            var url = ConfigurationManager.AppSettings["LFlowServerAddr"];
            var client = new LFlowClient();
            client.GetSecurityInfo(url);
            var token = client.Login(new LFlowRestLoginRequestDTO(), url);
            if (token == null)
                return;

            session["_lflowmenu"] = client.getFormMenu(token, url, ConfigurationManager.AppSettings["LFlowMenuPass"]);
            client.Logout(token, url);
        }

        public void Dispose()
        {
        }
    }
}
