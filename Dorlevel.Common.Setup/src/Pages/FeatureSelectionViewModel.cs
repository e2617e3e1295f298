/*
 * Wizard page view model that shows the bootstrapper's packages as a tree of checkable items. The
 * tree is built from Bootstrapper.Packages each time the page's Loaded hook runs, and each item
 * builds its own sub-items. The page appears during custom installs and modify runs.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class FeatureSelectionViewModel : WizardViewModelBase
    {
        private ObservableCollection<InstallItemViewModel> _items;
        public override string PageTitle { get { return "Yüklenecek program özelliklerini seçiniz"; } }

        public ObservableCollection<InstallItemViewModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        public FeatureSelectionViewModel(NBootstrapperApplication bootstrapper) : base(bootstrapper)
        {
        }

        protected override void Loaded()
        {
            // Rebuilt on each load, so earlier item view models are replaced; a null parent marks
            // each package as a root.
            Items = new ObservableCollection<InstallItemViewModel>(Bootstrapper.Packages.Select(p => new InstallItemViewModel(Bootstrapper, p, null)));
        }

        public override bool ShowInModifyMode()
        {
            return true;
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
            // && binds tighter than ||, so this is true for a custom install, or for any modify
            // run regardless of feature mode.
            return Bootstrapper.InstallMode == InstallMode.Install && Bootstrapper.FeatureMode == FeatureMode.Custom ||
                   Bootstrapper.InstallMode == InstallMode.Modify;
        }
    }
}
