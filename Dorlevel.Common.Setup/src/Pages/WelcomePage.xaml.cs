/*
 * Code-behind for the welcome page; it only attaches the given view model as the page's
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dorlevel.Common.Setup.UI.Pages
{
    /// <summary>
    /// Interaction logic for WelcomePage.xaml
    /// </summary>
    public partial class WelcomePage : WizardPageBase
    {
        public WelcomePage(WelcomePageViewModel viewModel)
            : base()
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
