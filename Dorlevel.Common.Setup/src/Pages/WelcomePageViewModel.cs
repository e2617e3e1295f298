/*
 * Backs the welcome page: it greets the user with the bundle's package name and allows Next only
 * after the license box is checked. The LicenseAccepted setter re-evaluates Next on every change,
 * and the constructor does the same once so Next starts disabled.
 */
using Microsoft.Practices.Prism.Commands;
using Dorlevel.Common.Setup.Burn;
using System.Windows;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class WelcomePageViewModel : WizardViewModelBase
    {

        public WelcomePageViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
            this.Bootstrapper = bootstrapper;
            this.InstallDirVisibility = Visibility.Collapsed;
            // Next and Cancel are wired to the base class actions; this class adds no Next logic
            // of its own.
            this.NextCommand = new DelegateCommand(() => this.Next());
            this.CancelCommand = new DelegateCommand(() => this.Cancel());
            // Runs while _licenseAccepted is still false, so Next begins disabled.
            this.CheckNextButtonEnabled();

        }

        public string Title
        {
            get
            {
                // Inserts the bundle's package name into the greeting on every read.
                return string.Format("{0} kurulumuna hoşgeldiniz", this.Bootstrapper.Bundle.GetPackageName());
            }
        }

        public string AgreeToLicenseText
        {
            get
            {
                return "Lisans sözleşmesini kabul ediyorum";
            }
        }

        /// <summary>
        /// Collapsed by the constructor; nothing else in this class changes it.
        /// </summary>
        private Visibility _installDirVisibility;

        public Visibility InstallDirVisibility
        {
            get
            {
                return _installDirVisibility;
            }
            set
            {
                _installDirVisibility = value;
                RaisePropertyChanged(() => InstallDirVisibility);
            }
        }

        /// <summary>
        /// Not initialised here, so it holds the Visibility default, Visible.
        /// </summary>
        private Visibility _licenseVisibility;

        public Visibility LicenseVisibility
        {
            get
            {
                return _licenseVisibility;
            }
            set
            {
                _licenseVisibility = value;
                RaisePropertyChanged(() => LicenseVisibility);
            }
        }

        private FrameworkElement _licenseElement;

        public FrameworkElement LicenseElement
        {
            get
            {
                return _licenseElement;
            }
            set
            {
                _licenseElement = value;
                RaisePropertyChanged(() => LicenseElement);
            }
        }

        private bool _licenseAccepted;
        public bool LicenseAccepted
        {
            get
            {
                return _licenseAccepted;
            }
            set
            {
                _licenseAccepted = value;
                RaisePropertyChanged(() => LicenseAccepted);
                CheckNextButtonEnabled();
            }
        }

        /// <summary>
        /// Next is allowed exactly when the license is accepted, so unchecking the box disables it
        /// again.
        /// </summary>
        private void CheckNextButtonEnabled()
        {
            this.NextButtonEnabled = this._licenseAccepted;
        }

        protected override void Loaded()
        {
        }

        /// <summary>
        /// Shown for every install mode except Installed.
        /// </summary>
        public override bool ShowInWizard()
        {
            return this.Bootstrapper.InstallMode != Dorlevel.Common.Setup.Contracts.InstallMode.Installed;
        }
    }
}
