/*
 * Installer for the Windows service that gives NWindowsServiceInstaller its base service name and
 * description, both the same text ReportWindowsService uses as its name.
 */
#region

using System.ServiceProcess;
using Dorlevel.Framework.Service;

#endregion

namespace Dorlevel.Services.Report.Service
{
    public class ReportWindowsServiceInstaller : NWindowsServiceInstaller
    {
        protected override string GetBaseServiceName()
        {
            return "Dorlevel Report Service";
        }

        protected override string GetInstallerDescription()
        {
            return "Dorlevel Report Service";
        }
    }
}
