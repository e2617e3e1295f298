/*
 * On entering, sets "ModuleLicenseChecked" so LogoModulesStep will not skip itself. It also reads
 * the settings saved at the install location and copies their SSO URL and connection string into
 * the MSI properties that LogoModulesStep uses to build its facade.
 */
using System;
using System.ComponentModel;
using SharpSetup.UI.Forms.Modern;
using Setup.Common;
using SharpSetup.Base;
using Setup.Common.Settings;

namespace Gui
{
    [ToolboxItem(false)]
    public partial class ModuleActivationReadyStep : ModernInfoStep
    {
        public ModuleActivationReadyStep()
        {
            InitializeComponent();
        }

        private void ModuleActivationReadyStep_Entered(object sender, EventArgs e)
        {
            Globals.SetVariable<bool>("ModuleLicenseChecked", true);

            var setupLocation = MsiConnection.Instance.GetProperty("INSTALLLOCATION");
            TigerHRSetupFacade tigerHRSetupFacade = new TigerHRSetupFacade();
            TigerHRSetupSettings settings = tigerHRSetupFacade.GetSettings(setupLocation);

            // With no settings, both properties keep their previous values.
            if (settings != null)
            {
                MsiConnection.Instance.SetProperty("SSOSERVICEURL", settings.SsoServiceUrl);
                MsiConnection.Instance.SetProperty("CONNECTIONSTRING", settings.ConnectionString);
            }
        }
    }
}
