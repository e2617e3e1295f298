using System.Windows.Input;
using Dorlevel.Common.Setup.Burn;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace Dorlevel.Common.Setup.UI.Pages
{
    /// <summary>
    /// Base of the wizard pages' view models: the bootstrapper, the page's title and Next state, the
    /// commands the wizard's buttons run, and the rules that say in which modes the page is shown.
    /// Next and Cancel hand on to the wizard (ParentForm) that holds the page.
    /// </summary>
    public abstract class WizardViewModelBase : NotificationObject
    {
        private bool _nextButtonEnabled = true;

        protected WizardViewModelBase(NBootstrapperApplication bootstrapper)
        {
            Bootstrapper = bootstrapper;
            NextCommand = new DelegateCommand(() => Next());
            CancelCommand = new DelegateCommand(() => Cancel());
            LoadedCommand = new DelegateCommand(() => Loaded());
        }

        public NBootstrapperApplication Bootstrapper { get; protected set; }

        /// <summary>The wizard that shows this page; set when the wizard takes the page.</summary>
        public SetupWizardViewModel ParentForm { get; internal set; }

        public virtual string PageTitle { get; set; }

        public virtual bool NextButtonEnabled
        {
            get { return _nextButtonEnabled; }
            set
            {
                _nextButtonEnabled = value;
                RaisePropertyChanged(() => NextButtonEnabled);
            }
        }

        public ICommand NextCommand { get; protected set; }
        public ICommand CancelCommand { get; protected set; }
        public ICommand LoadedCommand { get; protected set; }

        /// <summary>Runs each time the page has been put on screen.</summary>
        protected virtual void Loaded()
        {
        }

        /// <summary>Moves the wizard to the next page that is shown in the current mode.</summary>
        protected virtual void Next()
        {
            if (ParentForm != null)
                ParentForm.MoveNext();
        }

        /// <summary>Closes the wizard, which asks before it cancels the setup.</summary>
        protected virtual void Cancel()
        {
            if (ParentForm != null)
                ParentForm.Close();
        }

        /// <summary>Runs when the wizard moves to this page, before it is shown.</summary>
        public virtual void PageSelected()
        {
        }

        public virtual bool ShowInWizard()
        {
            return true;
        }

        public virtual bool ShowInInstallMode()
        {
            return true;
        }

        public virtual bool ShowInModifyMode()
        {
            return true;
        }

        public virtual bool ShowInRepairMode()
        {
            return true;
        }

        public virtual bool ShowInUninstallMode()
        {
            return true;
        }
    }
}
