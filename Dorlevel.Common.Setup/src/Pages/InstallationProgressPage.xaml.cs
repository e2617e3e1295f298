/*
 * Code-behind for the installation progress page; besides setting the data context, it gives the
 * view model this page's Dispatcher.
 */
using Dorlevel.Common.Setup.Burn;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public partial class InstallationProgressPage
    {
        public InstallationProgressPage(InstallationProgressViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            viewModel.Dispatcher = Dispatcher;
        }
    }
}
