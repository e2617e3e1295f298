/*
 * Wizard page view model that offers three install types, each with its own selection flag.
 * Selecting a type also replaces the shared Description text. The constructor preselects Typical.
 * Next turns the flags into the bootstrapper's FeatureMode before moving on. The page is hidden in
 * modify, repair and uninstall modes, and appears in the wizard only when the product is not
 * installed or is being upgraded.
 */
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class FeatureModeViewModel : WizardViewModelBase
    {
        private bool _typicalSelected;
        private bool _customSelected;
        private bool _completeSelected;
        private string _description;
        public override string PageTitle { get { return "Kurulum türünü seçiniz"; } }
        public string TypicalText { get { return "Önerilen"; } }
        public string CustomText { get { return "Özel"; } }
        public string CompleteText { get { return "Tam"; } }

        public bool TypicalSelected
        {
            get { return _typicalSelected; }
            set
            {
                // Setting false leaves Description as it was, and nothing here clears the other
                // two flags, so more than one can be true at once.
                _typicalSelected = value;
                if (_typicalSelected)
                {
                    Description = "Önerilen: En sık kullanılan program özelliklerini yükler. Çoğu kullanıcı için önerilir";
                }
                RaisePropertyChanged(() => TypicalSelected);
            }
        }

        public bool CustomSelected
        {
            get { return _customSelected; }
            set
            {
                _customSelected = value;
                if (_customSelected)
                {
                    Description = "Özel: Kullanıcıların yüklenecek program özelliklerini seçmesini olanak verir. İleri düzey kullanıcılar için önerilir";
                }
                RaisePropertyChanged(() => CustomSelected);
            }
        }

        public bool CompleteSelected
        {
            get { return _completeSelected; }
            set
            {
                _completeSelected = value;
                if (_completeSelected)
                {
                    Description = "Tam: Tüm program özellikleri yüklenecek. En fazla disk alanını gerektirir";
                }
                RaisePropertyChanged(() => CompleteSelected);
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public FeatureModeViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
            // Goes through the setter, so Description starts with the typical text.
            TypicalSelected = true;
        }

        protected override void Next()
        {
            // Flags are checked in this order, so Typical wins if several are true; with all three
            // false, Complete is chosen.
            if (TypicalSelected)
            {
                Bootstrapper.FeatureMode = FeatureMode.Typical;
            }
            else if (CustomSelected)
            {
                Bootstrapper.FeatureMode = FeatureMode.Custom;
            }
            else
            {
                Bootstrapper.FeatureMode = FeatureMode.Complete;
            }
            // FeatureMode must be set before base navigation runs, so later pages can read it.
            base.Next();
        }

        public override bool ShowInModifyMode()
        {
            return false;
        }

        public override bool ShowInRepairMode()
        {
            return false;
        }

        public override bool ShowInUninstallMode()
        {
            return false;
        }

        public override bool ShowInWizard()
        {
            // True when the install mode is anything other than Installed, or when the version
            // mode is Upgrade even on an installed product.
            return Bootstrapper.InstallMode != InstallMode.Installed || Bootstrapper.VersionMode == VersionMode.Upgrade;
        }
    }
}
