/*
 * Defines the installer that CylaRix's AssemblyInstaller runs: one process installer for the
 * LocalSystem account and one service installer that registers the service as "VelmeVo".
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace IntegrationService
{
    /// <summary>
    /// RunInstaller(true) is what makes AssemblyInstaller find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private System.ComponentModel.IContainer components;
        private ServiceProcessInstaller serviceProcessInstaller1;
        private ServiceInstaller serviceInstaller1;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The service runs as LocalSystem, so no user name or password is needed. ServiceName must
        /// stay "VelmeVo", because CylaRix and IntegrationConstants look the service up by that
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new ServiceProcessInstaller();
            this.serviceInstaller1 = new ServiceInstaller();

            this.serviceProcessInstaller1.Account = ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;

            this.serviceInstaller1.Description = "VelmeVo Description";
            this.serviceInstaller1.DisplayName = "VelmeVo";
            this.serviceInstaller1.ServiceName = "VelmeVo";

            this.Installers.AddRange(new Installer[] {
                this.serviceProcessInstaller1,
                this.serviceInstaller1});
        }
    }
}
