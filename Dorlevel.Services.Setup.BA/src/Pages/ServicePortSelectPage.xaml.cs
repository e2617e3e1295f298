/*
 * Code-behind that binds the view model and then hands it the four port panels whose visibility
 * drives its checks.
 */
using System.Windows.Controls;
namespace Dorlevel.Services.Setup.BA.Pages
{
    public partial class ServicePortSelectPage : Dorlevel.Common.Setup.UI.Pages.WizardPageBase
    {
        public ServicePortSelectPage(ServicePortSelectPageViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
            viewModel.SetPanels(pnlNtfPort, pnlDocumentPort, pnlReportPort, pnlLogPort);
        }
    }
}
