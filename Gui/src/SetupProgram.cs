using System;
using System.Windows.Forms;
using Dorlevel.EFatura.DataObjects.Entity;
using SharpSetup.Base;
using SharpSetup.UI.Forms;

namespace Gui
{
    /// <summary>
    /// The installer's start: reads the installer properties from the command line (NAME=value, as
    /// msiexec takes them) and opens the wizard with its steps.
    /// </summary>
    public static class SetupProgram
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MsiConnection.Instance.Load(args);
            // Windows Installer sets Installed when the product is already on the machine.
            Globals.SetVariable("ReInstallOrUpgradeMode", MsiConnection.Instance.GetProperty("Installed").Length > 0);
            // The e-seal is used when SEALUSAGE=1; the certificate step fills the seal row.
            Globals.SetVariable("SealUsage", MsiConnection.Instance.GetProperty("SEALUSAGE") == "1");
            Globals.SetVariable("eImzaReg", new TBLEIMZAREG());
            Application.Run(CreateWizard());
        }

        /// <summary>
        /// The steps in the order their code implies: the main licence first; the module
        /// activation is announced (ModuleActivationReadyStep sets the flag and the saved settings
        /// that LogoModulesStep reads), then its user and its keys; then the payroll folder and work
        /// area, and last the e-seal certificate.
        /// </summary>
        public static WizardForm CreateWizard()
        {
            return new WizardForm("Dorlevel Personel", new WizardStep[]
            {
                new LogoLicenceStep(),
                new ModuleActivationReadyStep(),
                new LogoModuleUserStep(),
                new LogoModulesStep(),
                new PayrollModeConfigurationStep(),
                new CertificateInstallerStep()
            });
        }

        /// <summary>The licence of this install, kept once its activation has succeeded.</summary>
        public class LicenseInfo
        {
            public static LicenseInfo Instance { get; } = new LicenseInfo();

            public string LicenseKey { get; set; }
        }
    }
}
