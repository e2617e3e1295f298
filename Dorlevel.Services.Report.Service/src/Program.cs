/*
 * Entry point that builds trace settings for verbose, auto-flushed console logging with file
 * logging off. It then hands three delegates to NWindowsService.InitializeForSingleInstance: one
 * returning those settings, one running the console host and one running the Windows service.
 */
#region

using System.Diagnostics;
using System.ServiceProcess;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Settings;

#endregion

namespace Dorlevel.Services.Report.Service
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            var traceSetting = new NTraceSettings();
            traceSetting.AutoFlush = true;
            traceSetting.TraceLevel = NTraceLevel.Verbose;
            traceSetting.EnableConsoleLog = true;
            traceSetting.EnableFileLog = false;
            // The log folder is the directory that holds the running assembly.
            traceSetting.FileLogPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            traceSetting.FileMaxCount = 2;
            traceSetting.FileMaxSize = 1024;


            NWindowsService.InitializeForSingleInstance(args,
                                                        () =>// in order to set the settings
                                                        {
                                                            // The lambda captures traceSetting, so its caller
                                                            // receives this exact instance rather than a copy.
                                                            return traceSetting;
                                                        },
                                                        () =>
                                                        {
                                                            ConsoleExec.Init();
                                                        },
                                                        () =>
                                                        {
                                                            // ServiceBase.Run blocks this thread while the
                                                            // Service Control Manager drives
                                                            // ReportWindowsService.
                                                            ServiceBase.Run(new ReportWindowsService());
                                                        });
        }
    }
}
