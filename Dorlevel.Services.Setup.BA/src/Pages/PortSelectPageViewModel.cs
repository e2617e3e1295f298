/*
 * Page model for a single port value. The text starts as the constructor argument, each edit
 * re-checks whether Next may be pressed, and Next stores the text as the "PortText" bootstrapper
 * variable before moving on. The page takes part only outside uninstall, and only when the feature
 * with Id "ssoServiceFeature" is requested for local install.
 */
using System.Linq;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.UI.Pages;
using System.Windows.Input;
using Dorlevel.Common.Setup.Contracts;

namespace Dorlevel.Services.Setup.BA.Pages
{
    public class PortSelectPageViewModel : WizardViewModelBase
    {
        private string _PortText;
        
        private PortSelectPageViewModel _parent;
        public PortSelectPageViewModel(NBootstrapperApplication bootstrapper,string text, PortSelectPageViewModel parent)
            : base(bootstrapper)
        {
            _parent = parent;
            _PortText = text;
        }

        public override string PageTitle
        {
            get { return "Servis Port Ayarları"; }
        }

        public virtual string PortLabelText
        {
            get { return "Sso Servisi İçin Port Giriniz :"; }
        }
        public string PortText
        {
            get
            {
                return _PortText;
            }
            set
            {
                _PortText = value;
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => _PortText);             

            }
        }      

        public ICommand ItemTemplatesCommand { get; private set; }
  
        protected override void Next()
        {

            Bootstrapper.SetStringVariable("PortText", PortText);
            base.Next();
        }

        /// <summary>
        /// Moves forward without storing PortText.
        /// </summary>
        protected void NextWithOutSetProperty()
        {

            base.Next();
        }

        public override void PageSelected()
        {
            CheckNextButtonEnabled();
        }

        /// <summary>
        /// Next stays disabled while the text is null, empty or whitespace. Any other text, numeric
        /// or not, enables it.
        /// </summary>
        private void CheckNextButtonEnabled()
        {
            if (string.IsNullOrWhiteSpace(PortText))
                NextButtonEnabled = false;
            else
                NextButtonEnabled = true;  
            
        }

        public override bool ShowInRepairMode()
        {
            return false;
        }

        public override bool ShowInUninstallMode()
        {
            return false;
        }

        public override bool ShowInModifyMode()
        {
            return false;
        }

        public override bool ShowInWizard()
        {

            // Uninstall returns false at once. Otherwise Single needs exactly one feature with
            // this Id and throws when there is none or more than one.
            if (Bootstrapper.InstallMode != InstallMode.Uninstall)
            {
                if (Bootstrapper.Features.Where(f => f.Id == "ssoServiceFeature").Single().RequestState == InstallState.Local)
                {
                    return true;
                }

                return false;
            }
            else
                   return false;
        }
    }
}
