/*
 * Adjusts a shared SSO configuration page. It shows on any run except uninstall and returns false
 * from the STS-after-test hook. After the base Next has run, it copies the "SsoServiceAddress"
 * bootstrapper variable into "SSOServisText".
 */
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using Dorlevel.Common.Setup.Serialization;
using Dorlevel.Common.Setup.UI.Pages;
using Microsoft.Win32;

namespace Dorlevel.Services.Setup.BA.Pages
{    
    public class SsoConfigurationCustomViewModel : Dorlevel.Common.Setup.UI.Pages.SsoConfigurationViewModel
    {  
       

        public override void PageSelected()
        {
            base.PageSelected(); 
        }

        protected override void Next()
        {
            base.Next();

              
                // The copy comes after base.Next, so it reads whatever value the variable holds
                // once the base step has finished.
                Bootstrapper.SetStringVariable("SSOServisText", Bootstrapper.GetStringVariable("SsoServiceAddress"));
            

           
        }

        public override bool IsCheckSTSAfterSSOTest()
        {
            return false;
        }

        public override bool ShowInWizard()
        {
            if (Bootstrapper.InstallMode != InstallMode.Uninstall)
            {
                return true;
            }
            else
                return false;
        }

        public SsoConfigurationCustomViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
           
        }
    }
}
