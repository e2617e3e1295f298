/*
 * Hosts the view listing running applications that block setup, bound to the view model passed in.
 */
using System.Windows.Controls;

namespace Dorlevel.Common.Setup.UI.Pages
{
    /// <summary>
    /// Interaction logic for ApplicationsToClosePage.xaml
    /// </summary>
    public partial class ApplicationsToClosePage : WizardPageBase
    {
        public ApplicationsToClosePage(ApplicationsToClosePageViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
