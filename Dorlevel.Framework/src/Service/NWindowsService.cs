/*
 * Runs a WCF service either as a Windows service or from a console, with only one copy at a time.
 * InitializeForSingleInstance is the static entry point: it configures tracing, claims a named
 * global mutex and picks the mode. In service mode, OnStart runs the abstract steps in a fixed
 * order: data access, address, host, behaviours, endpoints, Open, and only then StartService.
 * OnStop reverses that order. The installer registers the service under the name the derived class
 * gives.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Settings;

namespace Dorlevel.Framework.Service
{
    /// <summary>
    /// Base of the product's WCF host services. OnStart configures data access, opens a
    /// ServiceHost on GetEndpointAddress with the derived class's behaviours and endpoints, then
    /// calls StartService; OnStop calls StopService and closes the host.
    /// </summary>
    public abstract class NWindowsService : ServiceBase
    {
        /// <summary>
        /// Static so the mutex stays referenced, and owned, for the whole run of the entry point.
        /// </summary>
        private static Mutex _singleInstance;

        protected NWindowsService()
        {
            // A virtual call from the base constructor, so a derived GetServiceName runs before
            // the derived constructor body and must not rely on its fields.
            ServiceName = GetServiceName();
        }

        protected ServiceHost Host { get; private set; }

        protected abstract string GetServiceName();
        protected abstract string GetEndpointAddress();
        protected abstract void InitializeBehaviours(ServiceHost host);
        protected abstract void InitializeEndpoints(ServiceHost host, string address);
        protected abstract ServiceHost InitializeServiceHost(string address);
        protected abstract void StartService();
        protected abstract void StopService();
        protected abstract void DALConfigure();

        /// <summary>
        /// Entry point of a service program: sets up tracing from traceSettings, makes sure only
        /// one copy runs, then runs consoleMode (started by hand: "-console"/"/console", an
        /// interactive session, or Mono, which has no service control manager) or serviceMode
        /// (started by the service control manager, or with "-service"/"/service").
        /// </summary>
        public static void InitializeForSingleInstance(string[] args, Func<NTraceSettings> traceSettings, Action consoleMode, Action serviceMode)
        {
            // A null args array counts as no arguments.
            args = args ?? new string[0];
            // Tracing is set up before the mutex check, so a refused second copy can still log why
            // it exits.
            NTrace.Instance().Configure(traceSettings == null ? null : traceSettings());

            bool createdNew;
            // The Global prefix makes the name visible across sessions. Backslashes in the domain
            // name become underscores, because a backslash inside the name would be taken as a
            // namespace separator.
            var name = "Global\\" + AppDomain.CurrentDomain.FriendlyName.Replace('\\', '_');
            _singleInstance = new Mutex(true, name, out createdNew);
            // The mutex is requested with initial ownership; a false createdNew means it already
            // existed, so this copy logs and returns without running either mode.
            if (!createdNew)
            {
                NTrace.Instance().Error("Another instance is already running: " + AppDomain.CurrentDomain.FriendlyName);
                return;
            }

            try
            {
                if (IsConsoleMode(args))
                {
                    NTrace.Instance().Info("Starting in console mode.");
                    consoleMode();
                }
                else
                {
                    serviceMode();
                }
            }
            finally
            {
                // Released in a finally block, so it happens whether the chosen mode returns or
                // throws.
                _singleInstance.ReleaseMutex();
            }
        }

        public static bool IsConsoleMode(string[] args)
        {
            // Each argument is compared after stripping leading dashes and slashes, ignoring case,
            // so -Service, /SERVICE and --service all match.
            Func<string, bool> has = s => args.Any(a => string.Equals(a.TrimStart('-', '/'), s, StringComparison.OrdinalIgnoreCase));
            // Checked first, so the service flag wins when both flags are given.
            if (has("service")) return false;
            if (has("console")) return true;
            // With neither flag, an interactive session or a Mono runtime (detected by the
            // Mono.Runtime type) means console mode.
            return Environment.UserInteractive || Type.GetType("Mono.Runtime") != null;
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // Data access is configured before the host opens, so no request can reach
                // NPersister before it is initialized.
                DALConfigure();
                var address = GetEndpointAddress();
                Host = InitializeServiceHost(address);
                InitializeBehaviours(Host);
                InitializeEndpoints(Host, address);
                Host.Open();
                NTrace.Instance().Info(ServiceName + " listening on " + address);
                StartService();
            }
            catch (Exception ex)
            {
                NTrace.Instance().Error(ServiceName + " could not start", ex);
                // Rethrown after logging, so the service start fails instead of running with no
                // host.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                // StopService runs while the host is still open, and the finally block closes the
                // host even if StopService throws.
                StopService();
            }
            finally
            {
                if (Host != null)
                {
                    // Close is used only on an open host; a host in any other state, such as
                    // Faulted or Created, is aborted instead.
                    if (Host.State == CommunicationState.Opened) Host.Close();
                    else Host.Abort();
                    // Cleared so a second OnStop, or one after a failed start, skips the host.
                    Host = null;
                }
                NTrace.Instance().Info(ServiceName + " stopped.");
            }
        }
    }

    /// <summary>Installs the service (installutil): runs as LocalSystem, starts automatically.</summary>
    [RunInstaller(false)]
    public abstract class NWindowsServiceInstaller : Installer
    {
        /// <summary>
        /// Calls the abstract name and description methods from the base constructor, so overrides
        /// must not depend on derived fields. The same name is used as both service name and
        /// display name.
        /// </summary>
        protected NWindowsServiceInstaller()
        {
            var processInstaller = new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem };
            var serviceInstaller = new ServiceInstaller
            {
                ServiceName = GetBaseServiceName(),
                DisplayName = GetBaseServiceName(),
                Description = GetInstallerDescription(),
                StartType = ServiceStartMode.Automatic
            };
            Installers.Add(processInstaller);
            Installers.Add(serviceInstaller);
        }

        protected abstract string GetBaseServiceName();
        protected abstract string GetInstallerDescription();
    }
}
