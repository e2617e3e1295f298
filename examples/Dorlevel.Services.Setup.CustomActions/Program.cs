using System;
using System.IO;
using Dorlevel.Services.Setup.CustomActions;
using Microsoft.Deployment.WindowsInstaller;

namespace CustomActionsExample
{
    /// <summary>
    /// Runs the services setup's custom actions as the installer would, on a session that carries the
    /// installer properties (NAME=value arguments override the defaults below) with the SSO and report
    /// service features installed locally.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var here = AppDomain.CurrentDomain.BaseDirectory;
            var session = new Session();
            session["CONNECTIONSTRING"] = "Data Source=.;Initial Catalog=DORLEVEL;User ID=sa";
            session["SSOSERVICEURL"] = "127.0.0.1:2023/DorlevelSsoService";
            session["REPORTPORT"] = "8090";
            session["ProgramFilesFolder"] = Path.GetTempPath();
            session["ServiceFilesPath"] = Path.Combine(here, "ServiceFiles");
            session["ReportServiceScriptsFilesPath"] = Path.Combine(here, "ReportScripts");
            foreach (var arg in args)
            {
                var eq = arg.IndexOf('=');
                if (eq > 0) session[arg.Substring(0, eq)] = arg.Substring(eq + 1);
            }
            session.Features.Add("stsFeature", InstallState.Local, InstallState.Local);
            session.Features.Add("reportServiceFeature", InstallState.Absent, InstallState.Local);

            var failed = 0;
            failed += Run("ExecuteServiceScripts", CustomActions.ExecuteServiceScripts(session));
            failed += Run("ExecuteReportServiceScripts", CustomActions.ExecuteReportServiceScripts(session));
            failed += Run("SetSettingsInsertProducts", CustomActions.SetSettingsInsertProducts(session));

            // The legacy settings of an earlier install (ServiceFilesPath) read into the new settings.
            SettingsHelper.GetSettings(session);
            var settings = SettingsHelper.SsoAppSettings;
            Console.WriteLine("SettingsHelper.GetSettings: SSO address {0}, port {1}, login timeout {2}, mail {3}:{4}, proxy {5}",
                settings.SsoServiceAddr, SettingsHelper.Port, settings.LoginTimeout, settings.MailSmtpAddr, settings.MailServerPort, settings.ProxyAddress);
            return failed;
        }

        private static int Run(string name, ActionResult result)
        {
            Console.WriteLine("{0}: {1}", name, result);
            return result == ActionResult.Success ? 0 : 1;
        }
    }
}
