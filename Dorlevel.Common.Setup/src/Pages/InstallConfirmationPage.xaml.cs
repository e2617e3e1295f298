/*
 * A wizard confirmation page whose view is bound to a view model; each time the page is selected,
 * the view model reads the bootstrapper's install mode and fills in three display texts. Each text
 * setter raises a change notification, so the bound view refreshes with the new text. The page
 * only wires the view model in as its data context.
 */
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using System.Windows;
using System.Windows.Controls;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public partial class InstallConfirmationPage : WizardPageBase
    {
        public InstallConfirmationPage(InstallConfirmationViewModel viewModel)
        {
            InitializeComponent();
            // The view model is set as the data context after the XAML loads, so the page's
            // bindings resolve against its three text properties.
            this.DataContext = viewModel;
        }
    }

    /// <summary>
    /// Sets the title, subtitle and button text to match the mode chosen earlier in the wizard.
    /// </summary>
    public class InstallConfirmationViewModel : WizardViewModelBase
    {
        #region Private Members
        private string _pageTitle;
        private string _subTitle;
        private string _installButtonText;
        #endregion

        #region Public Members

        /// <summary>
        /// PageTitle overrides the base class; Subtitle and InstallButtonText exist only here.
        /// </summary>
        public override string PageTitle
        {
            get { return _pageTitle; }
            set
            {
                _pageTitle = value;
                // The notification is raised on every assignment, even when the value is
                // unchanged.
                RaisePropertyChanged(() => PageTitle);
            }
        }

        public string Subtitle
        {
            get { return _subTitle; }
            set
            {
                _subTitle = value;
                RaisePropertyChanged(() => Subtitle);
            }
        }

        public string InstallButtonText
        {
            get { return _installButtonText; }
            set
            {
                _installButtonText = value;
                RaisePropertyChanged(() => InstallButtonText);
            }
        }

        #endregion

        /// <summary>
        /// The bootstrapper goes unchanged to the base constructor, and the three fields stay null
        /// until PageSelected first runs.
        /// </summary>
        public InstallConfirmationViewModel(NBootstrapperApplication boostrapper)
            : base(boostrapper)
        {

        }

        #region Overrides

        /// <summary>
        /// Texts are rebuilt each time the page is shown, because the mode can change between
        /// visits. For a mode not listed here the previous texts stay.
        /// </summary>
        public override void PageSelected()
        {
            switch (Bootstrapper.InstallMode)
            {
                case InstallMode.Install:
                    PageTitle = "Yükleme onayı";
                    Subtitle = "Yükleme işlemini başlatmak için Yükle'yi tıklayın";
                    InstallButtonText = "Yükle";
                    break;

                // Modify uses the same texts as Install.
                case InstallMode.Modify:
                    PageTitle = "Yükleme onayı";
                    Subtitle = "Yükleme işlemini başlatmak için Yükle'yi tıklayın";
                    InstallButtonText = "Yükle";
                    break;

                // Repair keeps the install title but changes the subtitle and button text.
                case InstallMode.Repair:
                    PageTitle = "Yükleme onayı";
                    Subtitle = "Onarma işlemini başlatmak için Onar'ı tıklayın";
                    InstallButtonText = "Onar";
                    break;

                // Uninstall is the only mode here that changes the page title.
                case InstallMode.Uninstall:
                    PageTitle = "Kaldırma onayı";
                    Subtitle = "Kaldırma işlemini başlatmak için Kaldır'ı tıklayın";
                    InstallButtonText = "Kaldır";
                    break;
            }
        }

        #endregion
    }
}
