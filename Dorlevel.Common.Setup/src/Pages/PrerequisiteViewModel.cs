/*
 * Drives the prerequisites page of the setup wizard. When the page is selected, it rebuilds
 * PrerequisiteItems from the bundle's prerequisites and starts a check. The check runs each item's
 * Execute on a worker task. It then goes back through Dispatcher to hide the progress ring,
 * re-enable refresh, decide whether Next is allowed and select the first item. Selecting an item
 * fills the detail text and picks the OK, warning or error image and the validation message from
 * the item's state and whether it is required. Dispatcher must be assigned before a check starts.
 */
using Microsoft.Practices.Prism.Commands;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;


namespace Dorlevel.Common.Setup.UI.Pages
{
    public class PrerequisiteViewModel : WizardViewModelBase
    {

        public PrerequisiteViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
            this.PrerequisiteItems = new ObservableCollection<PrerequisiteItemViewModel>();
            this.LoadedCommand = new DelegateCommand(() => this.Loaded());
            // Refresh runs the same check as PageSelected but keeps the existing items, so their
            // states are evaluated again rather than rebuilt.
            this.RefreshCommand = new DelegateCommand(() => this.Check());
            this.PrerequisiteSelectionChanged = new DelegateCommand(() => this.SelectionChanged());

        }

        /// <summary>
        /// Copies the selected item onto the detail pane. With no selection, the detail text is
        /// emptied and the pane collapsed, while the image and validation flags keep their last
        /// values.
        /// </summary>
        private void SelectionChanged()
        {
            this.DetailText = this.PrerequisiteSelectedItem != null ? this.PrerequisiteSelectedItem.PrerequisiteDescription : string.Empty;
            this.DetailVisibility = this.PrerequisiteSelectedItem != null ? Visibility.Visible : Visibility.Collapsed;

            if (this.PrerequisiteSelectedItem != null)
            {
                // Unknown hides every image and the validation line, and Installed shows the OK
                // image. NotInstalled shows the error image when the item is required, and the
                // warning image with a message that setup may continue when it is optional. A
                // state not listed here leaves the flags unchanged.
                switch (this.PrerequisiteSelectedItem.PrerequisiteState)
                {
                    case PrerequisiteState.Unknown:
                        this.ValidationVisibility = Visibility.Collapsed;
                        this.WarningLargeImageVisibility = Visibility.Collapsed;
                        this.ErrorLargeImageVisibility = Visibility.Collapsed;
                        this.OkLargeImageVisibility = Visibility.Collapsed;
                        break;
                    case PrerequisiteState.Installed:
                        this.ValidationVisibility = Visibility.Visible;
                        this.WarningLargeImageVisibility = Visibility.Collapsed;
                        this.ErrorLargeImageVisibility = Visibility.Collapsed;
                        this.OkLargeImageVisibility = Visibility.Visible;
                        this.ValidationText = "Bu özellik sisteminizde yüklüdür";
                        break;
                    case PrerequisiteState.NotInstalled:
                        this.OkLargeImageVisibility = Visibility.Collapsed;
                        this.ValidationVisibility = Visibility.Visible;
                        if (this.PrerequisiteSelectedItem.PrerequisiteRequired)
                        {
                            this.WarningLargeImageVisibility = Visibility.Collapsed;
                            this.ErrorLargeImageVisibility = Visibility.Visible;
                            this.ValidationText = "Bu özellik sisteminizde yüklü değildir";

                        }
                        else
                        {
                            this.WarningLargeImageVisibility = Visibility.Visible;
                            this.ErrorLargeImageVisibility = Visibility.Collapsed;
                            this.ValidationText = "Bu özellik sisteminizde yüklü olmamasına rağmen kuruluma devam edebilirsiniz. Ancak bazı özellikler yüklenemeyebilir";

                        }
                        break;

                }              
            }
        }

        /// <summary>
        /// Puts the UI into a busy state on the calling thread, then runs the checks on a worker
        /// task so the window stays responsive. CheckPrerequisites undoes the busy state when it
        /// finishes.
        /// </summary>
        private void Check()
        {

            this.ProgressRingVisibility = Visibility.Visible;
            this.RefreshButtonEnabled = false;
            Task.Factory.StartNew(() => CheckPrerequisites());
        }

        /// <summary>
        /// Runs on the worker task. Items are executed one by one in list order, and the UI-bound
        /// properties are set only inside Dispatcher.Invoke.
        /// </summary>
        private void CheckPrerequisites()
        {
            foreach (var p in this.PrerequisiteItems)
            {
                p.Execute();
            }
            Dispatcher.Invoke(() =>
            {
                this.ProgressRingVisibility = Visibility.Collapsed;
                this.RefreshButtonEnabled = true;
                // Next is enabled only when no item is both NotInstalled and required. Example: A
                // (NotInstalled, optional) and B (Installed, required) give a count of 0, so Next
                // is enabled. If A were required, the count would be 1 and Next stays disabled.
                NextButtonEnabled = this.PrerequisiteItems.Where(p => p.PrerequisiteState == PrerequisiteState.NotInstalled && p.PrerequisiteRequired).Count() == 0;

                // With no prerequisites nothing is selected, and the detail pane keeps its
                // previous state.
                if (this.PrerequisiteItems.Count > 0)
                {
                    this.PrerequisiteSelectedItem = this.PrerequisiteItems[0];
                    // Called directly because assigning PrerequisiteSelectedItem only raises
                    // PropertyChanged and does not run the selection logic.
                    this.SelectionChanged();
                }
            });
        }

        protected override void Loaded()
        {

        }

        /// <summary>
        /// Runs each time the wizard shows this page. Clearing first keeps repeat visits from
        /// duplicating items, and each bundle prerequisite gets its own item view model sharing
        /// this page's bootstrapper.
        /// </summary>
        public override void PageSelected()
        {
            this.PrerequisiteItems.Clear();
            this.Bootstrapper.Bundle.GetPrerequisites().ToList().ForEach(p =>
            {
                this.PrerequisiteItems.Add(new PrerequisiteItemViewModel(p, this.Bootstrapper));
            }
            );
            Check();

        }

        /// <summary>
        /// Set by the owning view. CheckPrerequisites uses it to apply results on the UI thread.
        /// </summary>
        internal Dispatcher Dispatcher { get; set; }

        public ObservableCollection<PrerequisiteItemViewModel> PrerequisiteItems { get; private set; }


        /// <summary>
        /// Starts visible, so the ring shows before the first check completes.
        /// </summary>
        private Visibility _progressRingVisibility = Visibility.Visible;
        public Visibility ProgressRingVisibility
        {
            get
            {
                return _progressRingVisibility;
            }
            set
            {
                _progressRingVisibility = value;
                RaisePropertyChanged(() => ProgressRingVisibility);
            }
        }

        private Visibility _okLargeImageVisibility = Visibility.Collapsed;
        public Visibility OkLargeImageVisibility
        {
            get
            {
                return _okLargeImageVisibility;
            }
            set
            {
                _okLargeImageVisibility = value;
                RaisePropertyChanged(() => OkLargeImageVisibility);
            }
        }

        private Visibility _warningLargeImageVisibility = Visibility.Collapsed;
        public Visibility WarningLargeImageVisibility
        {
            get
            {
                return _warningLargeImageVisibility;
            }
            set
            {
                _warningLargeImageVisibility = value;
                RaisePropertyChanged(() => WarningLargeImageVisibility);
            }
        }

        private Visibility _errorLargeImageVisibility = Visibility.Collapsed;
        public Visibility ErrorLargeImageVisibility
        {
            get
            {
                return _errorLargeImageVisibility;
            }
            set
            {
                _errorLargeImageVisibility = value;
                RaisePropertyChanged(() => ErrorLargeImageVisibility);
            }
        }

        private Visibility _validationVisibility = Visibility.Collapsed;
        public Visibility ValidationVisibility
        {
            get
            {
                return _validationVisibility;
            }
            set
            {
                _validationVisibility = value;
                RaisePropertyChanged(() => ValidationVisibility);
            }
        }

        /// <summary>
        /// Not initialised, so it holds the Visibility default, Visible, until the first
        /// SelectionChanged sets it.
        /// </summary>
        private Visibility _detailVisibility;
        public Visibility DetailVisibility
        {
            get
            {
                return _detailVisibility;
            }
            set
            {
                _detailVisibility = value;
                RaisePropertyChanged(() => DetailVisibility);
            }
        }

        private string _detailText;
        public string DetailText
        {
            get
            {
                return _detailText;
            }
            set
            {
                _detailText = value;
                RaisePropertyChanged(() => DetailText);
            }
        }

        private string _validationText;
        public string ValidationText
        {
            get
            {
                return _validationText;
            }
            set
            {
                _validationText = value;
                RaisePropertyChanged(() => ValidationText);
            }
        }

        public string Title
        {
            get
            {
                return "Ön gereksinimler";
            }
        }

        public string RefreshButtonText
        {
            get
            {
                return "Yenile";
            }
        }

        /// <summary>
        /// Starts false. Check disables it and the dispatched completion enables it, so a refresh
        /// cannot start while a check is running.
        /// </summary>
        private bool _refreshButtonEnabled;

        public bool RefreshButtonEnabled
        {
            get
            {
                return _refreshButtonEnabled;
            }
            set
            {
                _refreshButtonEnabled = value;
                RaisePropertyChanged(() => RefreshButtonEnabled);
            }
        }

        public ICommand RefreshCommand { get; private set; }

        public ICommand PrerequisiteSelectionChanged { get; private set; }

        private PrerequisiteItemViewModel _prerequisiteSelectedItem;

        public PrerequisiteItemViewModel PrerequisiteSelectedItem
        {
            get
            {
                return _prerequisiteSelectedItem;
            }
            set
            {
                _prerequisiteSelectedItem = value;
                RaisePropertyChanged(() => PrerequisiteSelectedItem);
            }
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


        /// <summary>
        /// Only in Install mode; the other Show overrides above return false for modify, repair and
        /// uninstall.
        /// </summary>
        public override bool ShowInWizard()
        {
            return this.Bootstrapper.InstallMode == Dorlevel.Common.Setup.Contracts.InstallMode.Install;
        }
    }
}
