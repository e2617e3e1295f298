/*
 * Builds the page list once from the bundle, gives each page's view model this object as
 * ParentForm, and selects the first page shown in the current install mode. If no page is shown,
 * it raises OnClose instead. Pages are always visited forward by index, skipping those IsShown
 * rejects. Each forward move pushes the page being left onto _history and Back pops it, so Back
 * retraces the pages actually seen rather than stepping one index back. Select is the one place
 * that changes the current page and raises the notifications the view binds to.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Input;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using Dorlevel.Common.Setup.UI.Pages;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace Dorlevel.Common.Setup.UI
{
    /// <summary>
    /// Drives the wizard: takes the bundle's pages in order and moves through those that are shown in
    /// the current install mode (ShowInWizard and the mode's ShowIn...Mode), running PageSelected and
    /// Loaded on each page it moves to. Moving past the last page closes the wizard.
    /// </summary>
    public class SetupWizardViewModel : NotificationObject
    {
        private readonly List<IWizardPage> _pages;
        private readonly Stack<int> _history = new Stack<int>();
        /// <summary>
        /// -1 means no page is selected yet; CurrentPage then returns null.
        /// </summary>
        private int _index = -1;

        public event Action OnClose;

        public SetupWizardViewModel(NBootstrapperApplication bootstrapper)
        {
            Bootstrapper = bootstrapper;
            _pages = new List<IWizardPage>(bootstrapper.Bundle.GetSetupPages());
            foreach (var page in _pages)
                ViewModelOf(page).ParentForm = this;
            BackCommand = new DelegateCommand(() => MoveBack());
            // Runs last, after every page has its ParentForm, because selecting runs the first
            // page's PageSelected and Loaded.
            MoveNext();
        }

        public NBootstrapperApplication Bootstrapper { get; private set; }

        public string Title
        {
            get { return Bootstrapper.Bundle.GetPackageName(); }
        }

        public string ApplicationImageUri
        {
            get { return Bootstrapper.Bundle.GetApplicationImageUri(); }
        }

        public IWizardPage CurrentPage
        {
            get { return _index >= 0 && _index < _pages.Count ? _pages[_index] : null; }
        }

        public WizardViewModelBase CurrentViewModel
        {
            get { return CurrentPage == null ? null : ViewModelOf(CurrentPage); }
        }

        /// <summary>Back is offered while an earlier page was shown and nothing is installing.</summary>
        public bool BackButtonEnabled
        {
            // Installing and Completes come from the bootstrapper; this value is re-announced only
            // when Select runs.
            get { return _history.Count > 0 && !Bootstrapper.Installing && !Bootstrapper.Completes; }
        }

        public ICommand BackCommand { get; private set; }

        /// <summary>The window that parents the engine's prompts (elevation).</summary>
        public IntPtr MainWindowHandle
        {
            get { return Process.GetCurrentProcess().MainWindowHandle; }
        }

        public void MoveNext()
        {
            for (var i = _index + 1; i < _pages.Count; i++)
            {
                if (IsShown(ViewModelOf(_pages[i])))
                {
                    // Nothing is pushed for the first selection, so Back stays off on the first
                    // shown page.
                    if (_index >= 0)
                        _history.Push(_index);
                    Select(i);
                    return;
                }
            }
            // Reached when no later page is shown in this mode, e.g. on Next from the last page,
            // so the wizard closes instead.
            Close();
        }

        public void MoveBack()
        {
            if (!BackButtonEnabled)
                return;
            // The popped page is not pushed again, so a second Back goes one step further back; a
            // later Next pushes the index anew.
            Select(_history.Pop());
        }

        public void Close()
        {
            var handler = OnClose;
            if (handler != null)
                handler();
        }

        private void Select(int index)
        {
            _index = index;
            var viewModel = ViewModelOf(_pages[index]);
            // PageSelected runs before the view is told about the new page; LoadedCommand runs
            // after, with a null parameter.
            viewModel.PageSelected();
            RaisePropertyChanged(() => CurrentPage);
            RaisePropertyChanged(() => CurrentViewModel);
            RaisePropertyChanged(() => BackButtonEnabled);
            viewModel.LoadedCommand.Execute(null);
        }

        private bool IsShown(WizardViewModelBase viewModel)
        {
            // A mode outside these four skips the mode check and depends on ShowInWizard alone.
            switch (Bootstrapper.InstallMode)
            {
                case InstallMode.Install:
                    if (!viewModel.ShowInInstallMode()) return false;
                    break;
                case InstallMode.Modify:
                    if (!viewModel.ShowInModifyMode()) return false;
                    break;
                case InstallMode.Repair:
                    if (!viewModel.ShowInRepairMode()) return false;
                    break;
                case InstallMode.Uninstall:
                    if (!viewModel.ShowInUninstallMode()) return false;
                    break;
            }
            return viewModel.ShowInWizard();
        }

        private static WizardViewModelBase ViewModelOf(IWizardPage page)
        {
            // A DataContext that isn't a WizardViewModelBase makes this cast throw
            // InvalidCastException.
            return (WizardViewModelBase)page.DataContext;
        }
    }
}
