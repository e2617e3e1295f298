/*
 * Starts the WinForms application. It sets up rendering, hooks a global handler for unhandled
 * exceptions, and runs the app, DI and data-access configurators in that order. It then branches
 * on whether data-access configuration succeeded. On failure it shows the configuration form and
 * then the login form. On success it initializes logging, the payroll integration, the
 * anonymization definition and the model configurator before showing the login form.
 */
using KVKK.Business.Integration;
using KVKK.Configuration;
using KVKK.DataAccess.Configuration;
using KVKK.Forms;
using KVKK.Helpers;
using KVKK.Lib.Logger;
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Configurator = KVKK.Configuration.AppConfigurator;

namespace KVKK
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The handler is registered before the configurators run, so exceptions raised during
            // setup are reported too.
            AppDomain.CurrentDomain.UnhandledException += CustomExceptionHandler;

            Configurator.Configure();

            DIConfigurator.Configure();

            bool configResult = DALConfigurator.Configure();

            if (!configResult)
            {
                // The two Run calls happen one after the other: the login form opens only after
                // the configuration form closes. On this path, Logger.Init and the setup steps in
                // the else branch are not run.
                Application.Run(new ConfigurationForm(true));
                Application.Run(new LoginForm());
            }
            else
            {
                Logger.Init();

                // Init must come before Instance is used on the next line.
                PayrollIntegration.Init(Lib.Configuration.AppConfiguration.ProductType);
                PayrollIntegration.Instance.ManageScriptVersion();
                ConfigurationHelper.LoadAnonymousDefinition();
                ModelConfigurator.Init(Lib.Configuration.AppConfiguration.ProductType);

                Application.Run(new LoginForm());
            }
        }

        private static void CustomExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // The cast assumes the thrown object is an Exception.
            Exception exception = (Exception)args.ExceptionObject;

            // The user sees only a generic message, while the exception details go to the log.
            RadMessageBox.Show("Beklenmeyen bir hata oluştu.", "Hata", MessageBoxButtons.OK, RadMessageIcon.Error);

            Lib.Logger.Logger._log.Error("CustomExceptionHandler : Beklenmeyen hata olustu.", exception);
        }
    }
}
