/*
 * Code-behind that builds the port page's visuals and binds them to the view model it is given.
 */
using System.Windows.Controls;
using Dorlevel.Common.Setup.Burn;

namespace Dorlevel.Services.Setup.BA.Pages
{
    public partial class PortSelectPage : Dorlevel.Common.Setup.UI.Pages.WizardPageBase
    {
        public PortSelectPage(PortSelectPageViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }  
    }
}
