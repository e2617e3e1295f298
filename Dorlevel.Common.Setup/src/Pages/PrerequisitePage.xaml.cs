/*
 * Presents one prerequisite check as a bindable row, and hosts the page that lists such rows. The
 * item view model reads the name, description, state and required flag straight from the wrapped
 * prerequisite. It also keeps four icon flags, of which only the question icon starts visible.
 * Execute evaluates the prerequisite and switches the icons to match the resulting state. The page
 * passes its own Dispatcher to its view model before binding it.
 */
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using System.Windows;
using System.Windows.Controls;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class PrerequisiteItemViewModel : WizardViewModelBase
    {
        #region Private Members

        IPrerequisite _prereq;

        #endregion

        #region Public Members

        /// <summary>
        /// These getters read the wrapped prerequisite on each call and raise no change
        /// notification, so a binding picks up a new State only when it reads the property again.
        /// </summary>
        public string PrerequisiteText
        {
            get { return _prereq.DisplayName; }
        }

        public string PrerequisiteDescription
        {
            get { return _prereq.Description; }
        }

        public PrerequisiteState PrerequisiteState
        {
            get { return _prereq.State; }
        }

        public bool PrerequisiteRequired
        {
            get { return _prereq.IsRequired; }
        }

        /// <summary>
        /// All icons start collapsed except the question icon, which stays visible until Execute
        /// reaches Installed or NotInstalled.
        /// </summary>
        private Visibility _okImageVisibility = Visibility.Collapsed;
        public Visibility OkImageVisibility
        {
            get { return _okImageVisibility; }
            set
            {
                _okImageVisibility = value;
                RaisePropertyChanged(() => OkImageVisibility);
            }
        }

        private Visibility _errorImageVisibility = Visibility.Collapsed;
        public Visibility ErrorImageVisibility
        {
            get { return _errorImageVisibility; }
            set
            {
                _errorImageVisibility = value;
                RaisePropertyChanged(() => ErrorImageVisibility);
            }
        }

        private Visibility _warningImageVisibility = Visibility.Collapsed;
        public Visibility WarningImageVisibility
        {
            get { return _warningImageVisibility; }
            set
            {
                _warningImageVisibility = value;
                RaisePropertyChanged(() => WarningImageVisibility);
            }
        }

        private Visibility _questionImageVisibility = Visibility.Visible;
        public Visibility QuestionImageVisibility
        {
            get { return _questionImageVisibility; }
            set
            {
                _questionImageVisibility = value;
                RaisePropertyChanged(() => QuestionImageVisibility);
            }
        }
        
        /// <summary>
        /// The small icons are bare file names, while the large ones are absolute pack URIs into
        /// the application's Resources folder.
        /// </summary>
        public string OkSmallImage
        {
            get { return "success-icon.png"; }
        }

        public string WarningSmallImage
        {
            get { return "warning-icon.png"; }
        }

        public string ErrorSmallImage
        {
            get { return "error-icon.png"; }
        }

        public string QuestionSmallImage
        {
            get { return "question-icon.png"; }
        }

        public string OkLargeImage
        {
            get { return "pack://application:,,,/Resources/success-icon-large.png"; }
        }

        public string WarningLargeImage
        {
            get { return "pack://application:,,,/Resources/warning-icon-large.png"; }
        }

        public string ErrorLargeImage
        {
            get { return "pack://application:,,,/Resources/error-icon-large.png"; }
        }

        #endregion

        public PrerequisiteItemViewModel(IPrerequisite prereq, NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
            _prereq = prereq;
        }

        internal void Execute()
        {
            // Evaluate runs first so that the switch reads a freshly computed State.
            _prereq.Evaluate();

            // Only Installed and NotInstalled are handled. Any other state leaves the icons as
            // they were, which before any earlier change means the question icon.
            switch (_prereq.State)
            {
                case PrerequisiteState.Installed:
                    // In each handled case, exactly one of the four icons ends up visible.
                    QuestionImageVisibility = Visibility.Collapsed;
                    WarningImageVisibility = Visibility.Collapsed;
                    ErrorImageVisibility = Visibility.Collapsed;
                    OkImageVisibility = Visibility.Visible;
                    break;

                case PrerequisiteState.NotInstalled:
                    QuestionImageVisibility = Visibility.Collapsed;
                    OkImageVisibility = Visibility.Collapsed;

                    // A missing required prerequisite shows the error icon, and a missing optional
                    // one shows the warning icon.
                    if (_prereq.IsRequired)
                    {
                        WarningImageVisibility = Visibility.Collapsed;
                        ErrorImageVisibility = Visibility.Visible;
                    }
                    else
                    {
                        WarningImageVisibility = Visibility.Visible;
                        ErrorImageVisibility = Visibility.Collapsed;
                    }
                    break;

            }
        }
    }

    public partial class PrerequisitePage : WizardPageBase
    {
        public PrerequisitePage(PrerequisiteViewModel viewModel)
        {
            InitializeComponent();
            // The view model receives the page's Dispatcher before it becomes the DataContext, so
            // it already has it when bindings first read it.
            viewModel.Dispatcher = this.Dispatcher;
            this.DataContext = viewModel;
        }
    }
}
