/*
 * Entry point. With exactly one argument it installs ("-install"/"-i") or stops and uninstalls
 * ("-uninstall"/"-u") through CylaRix, and it throws on any other single argument. With zero or
 * several arguments it runs VelmeVo under the service control manager.
 */
using IntegrationService.Util;
using PostSharp.Patterns.Diagnostics;
using System;
using System.ServiceProcess;

namespace IntegrationService
{
    static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 1)
            {
                CylaRix cylaRix = new CylaRix();
                switch (args[0])
                {
                    case "-install":
                    case "-i":
                        cylaRix.InstallService();
                        break;

                    case "-uninstall":
                    case "-u":
                        // The service is stopped first, and StopService waits up to 10 seconds
                        // before the uninstall begins.
                        cylaRix.StopService();
                        cylaRix.UninstallService();
                        break;

                    default:
                        throw new ArgumentException("Invalid argument: " + args[0]);
                }
            }
            else
            {
                ServiceBase.Run(new VelmeVo());
            }
        }
    }
}
