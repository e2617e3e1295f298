/*
 * Installs, uninstalls, starts and stops the Windows service named by
 * IntegrationConstants.ServiceName. ServiceController is used to read the service state, and an
 * AssemblyInstaller over the VelmeVo assembly runs ProjectInstaller. Each public method first
 * checks IsInstalled and returns quietly when there is nothing to do. Program calls StopService
 * before UninstallService, and InstallService starts the service right after installing it.
 */
using System.Collections;
using System;
using System.Configuration.Install;
using System.ServiceProcess;

namespace IntegrationService.Util
{
    public class CylaRix
    {
        /// <summary>
        /// Reading Status throws when no service with that name exists, and any exception here is
        /// taken to mean "not installed".
        /// </summary>
        private bool IsInstalled()
        {
            using (ServiceController controller = new ServiceController(IntegrationConstants.ServiceName))
            {
                try
                {
                    ServiceControllerStatus status = controller.Status;
                }
                catch
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// IsInstalled opens its own controller, and this controller is used only to read Status
        /// once the service is known to exist.
        /// </summary>
        private bool IsRunning()
        {
            using (ServiceController controller = new ServiceController(IntegrationConstants.ServiceName))
            {
                if (!IsInstalled()) return false;
                return controller.Status == ServiceControllerStatus.Running;
            }
        }

        private AssemblyInstaller GetInstaller()
        {
            // No command-line options are passed. UseNewContext makes each run use a new
            // InstallContext.
            AssemblyInstaller installer = new AssemblyInstaller(typeof(VelmeVo).Assembly, null);
            installer.UseNewContext = true;
            return installer;
        }

        /// <summary>
        /// Does nothing if the service is already installed. Otherwise it installs the service
        /// (ProjectInstaller), rolls the install back if it fails, and starts the service.
        /// </summary>
        public void InstallService()
        {
            if (IsInstalled()) return;
            using (AssemblyInstaller installer = GetInstaller())
            {
                // The same state dictionary must go through Install, Commit and Rollback, because
                // the installers pass data between those steps in it.
                IDictionary state = new Hashtable();
                try
                {
                    installer.Install(state);
                    installer.Commit(state);
                }
                catch
                {
                    // Rollback undoes a partial install, then the exception is rethrown so the
                    // caller in Program sees the failure.
                    installer.Rollback(state);
                    throw;
                }
            }
            // The service is started only after the installer has been disposed, and only if the
            // install succeeded.
            StartService();
        }

        public void UninstallService()
        {
            if (!IsInstalled()) return;
            try
            {
                using (AssemblyInstaller installer = GetInstaller())
                {
                    IDictionary state = new Hashtable();
                    try
                    {
                        installer.Uninstall(state);
                    }
                    catch
                    {
                        throw;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private void StartService()
        {
            if (!IsInstalled()) return;

            using (ServiceController controller = new ServiceController(IntegrationConstants.ServiceName))
            {
                try
                {
                    if (controller.Status != ServiceControllerStatus.Running)
                    {
                        controller.Start();
                        // WaitForStatus throws System.ServiceProcess.TimeoutException if the
                        // service is not running within 10 seconds, and that exception reaches the
                        // caller.
                        controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(10));
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        public void StopService()
        {
            if (!IsInstalled()) return;
            using (ServiceController controller = new ServiceController(IntegrationConstants.ServiceName))
            {
                try
                {
                    if (controller.Status != ServiceControllerStatus.Stopped)
                    {
                        controller.Stop();
                        // Same 10-second wait as StartService. A timeout here throws before
                        // UninstallService runs.
                        controller.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(10));
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
