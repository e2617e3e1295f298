/*
 * Supplies the text for an upgrade confirmation page, whose subtitle warns that continuing removes
 * the installed older version. The page joins the wizard only when the bootstrapper's VersionMode
 * is Upgrade.
 */
using Dorlevel.Common.Setup.Burn;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class UpgradeViewModel : WizardViewModelBase
    {
        public UpgradeViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
        }

        public override string PageTitle
        {
            get
            {
                return "Yükseltme onayı";
            }
        }

        public string Subtitle
        {
            get
            {
                return "Uygulamanın eski bir sürümü yüklü durumdadır. Kuruluma devam ederseniz bu sürüm kaldırılacaktır";
            }
        }

        public override bool ShowInWizard()
        {
            return this.Bootstrapper.VersionMode == Dorlevel.Common.Setup.Contracts.VersionMode.Upgrade;
        }
    }
}
