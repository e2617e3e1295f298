/*
 * The Windows service itself. OnStart reports start-pending, starts a System.Timers.Timer that
 * fires every TimerFrequency seconds, then reports running. Each tick enters OnTimer, which runs
 * the SQL setup scripts until they have succeeded once and then calls Manager.Manage. Manage
 * handles one queue row per call, so at most one row is processed per tick.
 */
using IntegrationService.Util;
using PostSharp.Patterns.Diagnostics;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using System.Timers;

namespace IntegrationService
{
    public class VelmeVo : ServiceBase
    {
        private System.ComponentModel.IContainer components;

        public VelmeVo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This native call needs advapi32, which ReportServiceStatus checks for by calling it only
        /// on Windows NT platforms.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool SetServiceStatus(IntPtr handle, ref ServiceStatus serviceStatus);

        /// <summary>
        /// The service control manager (advapi32) is there on Windows only; elsewhere (Mono's
        /// mono-service) the status is not reported and the start goes on.
        /// </summary>
        private void ReportServiceStatus(ref ServiceStatus serviceStatus)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetServiceStatus(this.ServiceHandle, ref serviceStatus);
        }

        /// <summary>
        /// One Manager serves every tick. mLock lets only one tick at a time into Manage, so within
        /// this service Manager's _extractLock is never contended.
        /// </summary>
        private Manager _manager = new Manager();
        private object mLock = new object();

        /// <summary>
        /// mutable variable
        /// </summary>
        private bool _sqlScriptsExecuted = false;

        protected override void OnStart(string[] args)
        {
            TelneLix.Log(String.Format("{0} çalışmaya başladı.", IntegrationConstants.ServiceName));

            ServiceStatus serviceStatus = new ServiceStatus();
            serviceStatus.dwCurrentState = ServiceState.SERVICE_START_PENDING;
            // The wait hint is in milliseconds: 100000 asks the service control manager to wait up
            // to 100 seconds for the next status report.
            serviceStatus.dwWaitHint = 100000;
            ReportServiceStatus(ref serviceStatus);

            // TimerFrequency is in seconds, so "30" gives a 30000 ms interval. If the setting is
            // missing or not a number, parsing throws and the start fails.
            int timerInterval = int.Parse(ConfigurationManager.AppSettings["TimerFrequency"]);
            System.Timers.Timer timer = new System.Timers.Timer();
            timer.Interval = timerInterval * 1000;
            // The timer repeats, since AutoReset defaults to true, and raises Elapsed on
            // thread-pool threads, so ticks can arrive while an earlier one is still running.
            timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
            timer.Start();

            serviceStatus.dwCurrentState = ServiceState.SERVICE_RUNNING;
            ReportServiceStatus(ref serviceStatus);
        }

        /// <summary>
        /// Serviceimizin çalıştıgı timer da gerekli kontrol ve işlemler yapılıyor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void OnTimer(object sender, ElapsedEventArgs args)
        {
            // Ticks that overlap wait here, so the scripts and Manage never run concurrently in
            // this service.
            lock (mLock)
            {
                // The scripts are tried again on every tick until one attempt succeeds.
                if (!_sqlScriptsExecuted)
                    ExecuteSqlScripts();

                _manager.Manage();
            }
        }

        /// <summary>
        /// Programa özel tablo, propsedure, trigger ekleme işlemleri
        /// </summary>
        private void ExecuteSqlScripts()
        {
            try
            {
                DataAccess.Sql.IntegrationServiceIntegratorDAO.ExecuteGeneralScripts(ConfigurationManager.AppSettings["WorkArea"]);
                DataAccess.Sql.IntegrationServiceIntegratorDAO.ExecuteInitialLoadScripts(ConfigurationManager.AppSettings["WorkArea"]);

                // The flag is set only after both scripts succeed, so if the initial-load script
                // fails, the general scripts run again on the next tick.
                _sqlScriptsExecuted = true;
            }
            catch (Exception ex)
            {
                TelneLix.Log($"ExecuteSqlScripts()\n{ex.Message}\n{ex.StackTrace}");
            }
        }

        protected override void OnStop()
        {
            TelneLix.Log(String.Format("{0} durduruldu.", IntegrationConstants.ServiceName));
        }

        protected override void OnContinue()
        {
            TelneLix.Log(String.Format("{0} devam ettirildi.", IntegrationConstants.ServiceName));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ServiceName = "VelmeVo";
        }
    }
}
