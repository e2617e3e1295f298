/*
 * Shows the choice to modify, repair or uninstall an already installed product, and turns that
 * choice into the bootstrapper's install mode. The page binds itself to its view model. The view
 * model starts with Modify selected. On Next it writes one mode to the shared Bootstrapper and
 * then calls the base wizard step. The page is offered only while the mode reads Installed, so
 * once Next has replaced that mode it is no longer offered.
 */
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using System.Windows;
using System.Windows.Controls;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public partial class InstallationModePage : WizardPageBase
    {
        public InstallationModePage(InstallationModeViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }

    public class InstallationModeViewModel : WizardViewModelBase
    {
        #region Private Members

        /// <summary>
        /// Setting one flag does not clear the others. Next settles any overlap by checking Modify
        /// first, then Repair.
        /// </summary>
        private bool _modifySelected;
        private bool _repairSelected;
        private bool _uninstallSelected;
        private string _description;

        #endregion

        #region Public Members

        public override string PageTitle { get { return "Yüklemeyi değiştirin, onarın veya kaldırın"; } }
        public string ModifyText { get { return "Değiştir"; } }
        public string RepairText { get { return "Onar"; } }
        public string UninstallText { get { return "Kaldır"; } }

        public bool ModifySelected
        {
            get { return _modifySelected; }
            set
            {
                _modifySelected = value;
                RaisePropertyChanged(() => ModifySelected);
            }
        }

        public bool RepairSelected
        {
            get { return _repairSelected; }
            set
            {
                _repairSelected = value;
                RaisePropertyChanged(() => RepairSelected);
            }
        }

        public bool UninstallSelected
        {
            get { return _uninstallSelected; }
            set
            {
                _uninstallSelected = value;
                RaisePropertyChanged(() => UninstallSelected);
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

        #endregion

        public InstallationModeViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
            // Modify is preselected, so pressing Next without any user input chooses Modify.
            ModifySelected = true;
        }

        #region Overrides

        protected override void Next()
        {
            // If neither Modify nor Repair is set, Uninstall is chosen. If Modify and Repair are
            // both true, Modify wins.
            if (ModifySelected)
                Bootstrapper.InstallMode = InstallMode.Modify;
            else if (RepairSelected)
                Bootstrapper.InstallMode = InstallMode.Repair;
            else
                Bootstrapper.InstallMode = InstallMode.Uninstall;

            base.Next();
        }

        #endregion

        public override bool ShowInWizard()
        {
            return Bootstrapper.InstallMode == InstallMode.Installed;
        }
    }
}
