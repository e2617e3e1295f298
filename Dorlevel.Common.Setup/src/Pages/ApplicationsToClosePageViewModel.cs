/*
 * Lists the running processes that match the bundle's dependent executables, so the user can close
 * them before setup continues. CheckApplications rebuilds the list each time. ShowInWizard,
 * PageSelected and the Refresh command all call it, and it returns true when nothing is running.
 * That result decides whether the page appears at all, and it also drives the Next button. When
 * the list is not empty, the first entry becomes the selected item.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Dorlevel.Common.Setup.Burn;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class ApplicationsToClosePageViewModel : WizardViewModelBase
    {
        private ObservableCollection<ApplicationItemViewModel> _processes;
        private ApplicationItemViewModel _processSelectedItem;

        public override string PageTitle
        {
            get { return "Kuruluma devam edebilmek için aşağıdaki uygulamaları kapatmalısınız"; }
        }

        public string RefreshButtonText
        {
            get { return "Yenile"; }
        }

        public ObservableCollection<ApplicationItemViewModel> Processes
        {
            get { return _processes; }
            set
            {
                _processes = value;
                RaisePropertyChanged(() => Processes);
            }
        }


        public ApplicationItemViewModel ProcessSelectedItem
        {
            get { return _processSelectedItem; }
            set
            {
                _processSelectedItem = value;
                RaisePropertyChanged(() => ProcessSelectedItem);
            }
        }

        public ICommand RefreshCommand { get; private set; }

        public ApplicationsToClosePageViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
            RefreshCommand = new DelegateCommand(() => CheckApplications());
            _processes = new ObservableCollection<ApplicationItemViewModel>();
        }

        public override void PageSelected()
        {
            CheckApplications();
        }

        private bool CheckApplications()
        {
            // Clears the existing bound collection rather than replacing it, so the view keeps the
            // same collection instance.
            Processes.Clear();
            
            foreach (var exe in Bootstrapper.Bundle.GetDependentExecutables())
            {
                Process[] processes = Process.GetProcessesByName(exe);

                if (processes.Length > 0)
                {
                    // Each running instance gets its own entry. For example, two processes for one
                    // executable give two items with the same name but their own window titles.
                    processes.ToList().ForEach(t => Processes.Add(new ApplicationItemViewModel(Bootstrapper, exe, t.MainWindowTitle)));          
                }
            }

            // Next stays disabled while any listed application is still running; Refresh
            // re-enables it once the list comes back empty.
            NextButtonEnabled = Processes.Count == 0;

            if (Processes.Count() == 0)
            {
                return true;
            }
            else
            {
                ProcessSelectedItem = Processes[0];
                return false;
            }
        }

        public override bool ShowInWizard()
        {
            // The page is shown only when blocking applications exist, and that check also fills
            // the list shown on arrival.
            return !CheckApplications();
        }
    }
}
